/*
 * Creates, reads, lists, updates and deletes Reporting records by Guid; Save and Update hand back
 * a Reporting object.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Reporting;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IReportingDB
    {
        Reporting Save(Reporting reporting);

        Reporting Read(Guid id);

        IList<Reporting> ReadAll();

        Reporting Update(Reporting reporting);

        void Delete(Guid id);
    }
}
