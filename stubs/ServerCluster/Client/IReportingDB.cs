// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for report definitions.</summary>
    public interface IReportingDB
    {
        Reporting.Reporting Save(Reporting.Reporting reporting);

        Reporting.Reporting Read(Guid id);

        IList<Reporting.Reporting> ReadAll();

        Reporting.Reporting Update(Reporting.Reporting reporting);

        void Delete(Guid id);
    }
}
