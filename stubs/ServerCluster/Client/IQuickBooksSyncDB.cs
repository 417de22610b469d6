// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's QuickBooks synchronisation and its progress log.</summary>
    public interface IQuickBooksSyncDB
    {
        void ForceSync();

        void Cancel();

        (long LastId, IList<AsyncRequestProgress> ItemList) GetProgressList(long startId);
    }
}
