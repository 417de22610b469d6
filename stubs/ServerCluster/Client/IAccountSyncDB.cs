// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service that syncs an account now, cancels it and reports its progress.</summary>
    public interface IAccountSyncDB
    {
        void ForceSync(Guid accountId);

        void Cancel(Guid accountId);

        (long, IList<AsyncRequestProgress>) GetProgressList(Guid accountId, long startId);
    }
}
