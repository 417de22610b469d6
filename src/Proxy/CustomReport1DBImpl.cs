/*
 * Client-side proxy that builds the CustomReport1 report as a long-running server request.
 * CreateReport starts the request, then gives its id to AsyncUtils with the caller's progress and
 * token and a delegate that fetches the result. This instance is the IAsyncDB given to AsyncUtils,
 * and its GetProgress reads progress from the same endpoint.
 */
using System;
using System.Threading;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class CustomReport1DBImpl : ICustomReport1DB, IAsyncDB
    {
        private readonly IAsyncUtils _asyncUtils;
        private readonly ServerCluster.Client.ICustomReport1DB _db;
        private readonly LargeQueryTransferImpl _largeQuery;

        public CustomReport1DBImpl(string baseUrl)
        {
            _asyncUtils = new AsyncUtils(this);
            var reportUrl = baseUrl + "CustomReport1";
            _db = (ServerCluster.Client.ICustomReport1DB)Activator.GetObject(typeof(ServerCluster.Client.ICustomReport1DB), reportUrl);
            _largeQuery = new LargeQueryTransferImpl(baseUrl);
        }

        public CustomReport CreateReport(IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            // Must run before RunRequest, because the id it returns is what the result delegate
            // receives.
            Guid requestId = _db.BeginCreateReport();
            return _asyncUtils.RunRequest<CustomReport>(requestId, (reqId) =>
            {
                // An oversized result comes back as LargeQueryException and is fetched from the
                // large-query channel instead.
                try { return _db.EndCreateReport(reqId); }
                catch (ServerCluster.CustomException.LargeQueryException lqx) { return _largeQuery.GetCustomObject<CustomReport>(lqx.Message); }
            }, progress, token);
        }


        #region IAsyncDB Members

        public void Cancel(Guid requestId)
        {
        }

        public AsyncRequestProgress GetProgress(Guid requestId)
        {
            return _db.GetProgress(requestId);
        }

        public void EndRequest(Guid requestId)
        {
        }

        #endregion
    }
}
