/*
 * Forwards sync start, cancel and progress polling to the remote service through the Proxy
 * property of BaseProxyImpl, which is given baseUrl.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System.Collections.Generic;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.Utils.Common;

    public class QuickBooksSyncDBImpl : BaseProxyImpl<PELDEBEX.ServerCluster.Client.IQuickBooksSyncDB>, IQuickBooksSyncDB
    {
        /// <summary>
        /// base(baseUrl) runs before this body, so InitializeAll runs after the base constructor,
        /// unlike the other proxies here, which call it first.
        /// </summary>
        public QuickBooksSyncDBImpl(string baseUrl) : base(baseUrl)
        {
            AdditionInitializer.InitializeAll();
        }

        public void ForceSync()
        {
            Proxy.ForceSync();
        }

        public void Cancel()
        {
            Proxy.Cancel();
        }

        /// <summary>
        /// Returns the server's tuple of LastId and progress items for the given startId.
        /// </summary>
        public (long LastId, IList<AsyncRequestProgress> ItemList) GetProgressList(long startId)
        {
            return Proxy.GetProgressList(startId);
        }
    }
}
