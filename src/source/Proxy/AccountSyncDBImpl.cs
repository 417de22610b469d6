/*
 * Forwards force-sync, cancel and progress-polling requests for an account to the server. The
 * proxy comes from BaseProxyImpl, so the endpoint for IAccountSyncDB is
 * proxy/tcp/AccountSyncDB.rem.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class AccountSyncDBImpl : BaseProxyImpl<ServerCluster.Client.IAccountSyncDB>, IAccountSyncDB
    {
        public AccountSyncDBImpl(string baseUrl) : base(baseUrl)
        {
        }

        public void ForceSync(Guid accountId)
        {
            Proxy.ForceSync(accountId);
        }
        
        public void Cancel(Guid accountId)
        {
            Proxy.Cancel(accountId);
        }

        /// <summary>
        /// startId goes to the server and the returned long and list come back unchanged; no paging
        /// is done on the client.
        /// </summary>
        public (long, IList<AsyncRequestProgress>) GetProgressList(Guid accountId, long startId)
        {
            return Proxy.GetProgressList(accountId, startId);
        }
    }
}
