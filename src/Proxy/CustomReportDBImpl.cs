/*
 * Client-side proxy that builds the task report with each task's latest activities as a
 * long-running server request. The Begin call returns a request id, which AsyncUtils runs with the
 * caller's progress and token. It then gets the list through a delegate that falls back to the
 * large-query channel. This instance is the IAsyncDB given to AsyncUtils, and GetProgress reads
 * progress from the CustomReport endpoint.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class CustomReportDBImpl : ICustomReportDB, IAsyncDB
    {
        private readonly IAsyncUtils _asyncUtils;
        private readonly ServerCluster.Client.ICustomReportDB _db;
        private readonly LargeQueryTransferImpl _largeQuery;

        public CustomReportDBImpl(string baseUrl)
        {
            _asyncUtils = new AsyncUtils(this);
            var reportUrl = baseUrl + "CustomReport";
            _db = (ServerCluster.Client.ICustomReportDB)Activator.GetObject(typeof(ServerCluster.Client.ICustomReportDB), reportUrl);
            _largeQuery = new LargeQueryTransferImpl(baseUrl);
        }

        public System.Collections.Generic.IList<TaskWithLatestActivitiesReport> CreateTaskWithLatestActivitiesReport(IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            // The id must exist before RunRequest starts, because the End call inside the delegate
            // uses it.
            Guid requestId = _db.BeginCreateTaskWithLatestActivitiesReport();
            return _asyncUtils.RunRequest<IList<TaskWithLatestActivitiesReport>>(requestId, (reqId) =>
            {
                // A list too large for a normal reply raises LargeQueryException, and its message
                // is used to fetch the rows from the large-query channel.
                try { return _db.EndCreateTaskWithLatestActivitiesReport(reqId); }
                catch (ServerCluster.CustomException.LargeQueryException lqx) { return _largeQuery.GetList<TaskWithLatestActivitiesReport>(lqx.Message); }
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
