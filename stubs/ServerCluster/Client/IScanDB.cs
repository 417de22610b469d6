// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.ServerCluster.Scan;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's scan service.</summary>
    public interface IScanDB
    {
        Scan.Scan Read(Guid id);

        Guid Insert(ScanLong scanLong, ItemNew[] itemNews);

        void Update(ScanLong scanLong);

        Scan.Scan Update(Scan.Scan scan, ItemNew itemNew);

        IList<Scan.Scan> ReadAll(Guid fromContactId, Guid toContactId, DateTime fromTime, DateTime toTime, ScanType scanType);

        IList<ScanUser> ReadAll(Guid userId, DateTime timeStamp);

        void UpdateStatus(Guid id);
    }
}
