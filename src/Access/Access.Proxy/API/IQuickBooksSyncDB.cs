/*
 * Starts or cancels a QuickBooks sync and reads its progress entries from a given start id onward.
 */
using System.Collections.Generic;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IQuickBooksSyncDB
    {
        void ForceSync();

        void Cancel();

        (long LastId, IList<AsyncRequestProgress> ItemList) GetProgressList(long startId);
    }
}
