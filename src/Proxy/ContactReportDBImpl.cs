/*
 * Client-side proxy that builds the contact report as a long-running server request. CreateReport
 * starts the request, then gives its id to AsyncUtils together with the caller's progress and
 * token and a delegate that fetches the finished report. This object is also the IAsyncDB that
 * AsyncUtils was built with, and its GetProgress reads progress from the Reports endpoint.
 */
using System;
using System.Threading;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ContactReportDBImpl : IContactReportDB, IAsyncDB
    {
        private readonly IAsyncUtils _asyncUtils;
        private readonly ServerCluster.Client.IContactReportDB _db;
        private readonly LargeQueryTransferImpl _largeQuery;

        public ContactReportDBImpl(string baseUrl)
        {
            _asyncUtils = new AsyncUtils(this);
            var reportUrl = baseUrl + "Reports";
            _db = (ServerCluster.Client.IContactReportDB)Activator.GetObject(typeof(ServerCluster.Client.IContactReportDB), reportUrl);
            _largeQuery = new LargeQueryTransferImpl(baseUrl);
        }

        #region IContactReportDB Members

        public CustomReport CreateReport(IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            // The Begin call has to come first, because its id is the one RunRequest and
            // EndCreateReport both use.
            Guid requestId = _db.BeginCreateReport();
            return _asyncUtils.RunRequest<CustomReport>(requestId, (reqId) =>
            {
                // A report too large for a normal reply arrives as LargeQueryException and is
                // fetched from the large-query channel instead.
                try { return _db.EndCreateReport(reqId); }
                catch (ServerCluster.CustomException.LargeQueryException lqx) { return _largeQuery.GetCustomObject<CustomReport>(lqx.Message); }
            }, progress, token);
        }

        #endregion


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
