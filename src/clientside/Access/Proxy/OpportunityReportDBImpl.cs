/*
 * Builds a custom opportunity report through a remote service in two steps. CreateReport asks the
 * server to start the report and gets back a request id. It then hands that id to an AsyncUtils
 * helper, together with EndCreateReport, the caller's progress reporter and cancellation token. If
 * fetching the finished report raises a LargeQueryException, the report is loaded through a
 * large-query transfer instead, using the exception message.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Threading;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.Utils.Common;

    public class OpportunityReportDBImpl : IOpportunityReportDB, IAsyncDB
    {
        #region fields
        private readonly IAsyncUtils asyncUtils;

        private readonly ServerCluster.Client.IOpportunityReportDB proxy;

        private readonly LargeQueryTransferImpl largeQueryTransfer;
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OpportunityReportDBImpl" /> class.
        /// Constructor only supply base url.
        /// </summary>
        /// <param name="baseUrl">Base url</param>
        public OpportunityReportDBImpl(string baseUrl)
        {
            // The helper is built with this instance, which it receives through the IAsyncDB
            // interface that the class implements, so GetProgress here is reachable from it.
            this.asyncUtils = new AsyncUtils(this);
            string url = baseUrl + "/OpportunityReportDB.rem";
            this.proxy = (ServerCluster.Client.IOpportunityReportDB)Activator.GetObject(typeof(ServerCluster.Client.IOpportunityReportDB), url);
            this.largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Create custom report.
        /// </summary>
        /// <param name="modifiedOnFrom">Modified on from.</param>
        /// <param name="modifiedOnTo">Modified on to.</param>
        /// <param name="expiryDateFrom">Expiry date from.</param>
        /// <param name="expiryDateTo">Expiry date to.</param>
        /// <param name="progress">Progress reporter.</param>
        /// <param name="token">Cancellation token.</param>
        /// <returns>Returns custom report.</returns>
        public ServerCluster.Client.CustomReport CreateReport(
            DateTime? modifiedOnFrom,
            DateTime? modifiedOnTo,
            DateTime? expiryDateFrom,
            DateTime? expiryDateTo,
            IProgress<AsyncRequestProgress> progress, 
            CancellationToken token)
        {
            // This call only starts the report on the server; the returned id identifies the
            // request in the later progress and result calls.
            var requestId = this.proxy.BeginCreateReport(
                                                               modifiedOnFrom,
                                                               modifiedOnTo,
                                                               expiryDateFrom,
                                                               expiryDateTo);
            // RunRequest gets EndCreateReport as the step that fetches the finished report for
            // this id, along with the caller's progress reporter and token.
            return this.asyncUtils.RunRequest(requestId, this.EndCreateReport, progress, token);
        }

        private ServerCluster.Client.CustomReport EndCreateReport(Guid requestId)
        {
            try
            {
                return this.proxy.EndCreateReport(requestId);
            }
            catch (LargeQueryException exception)
            {
                // The exception message is passed on unchanged to the large-query transfer, which
                // loads the report object in place of the direct result.
                return this.largeQueryTransfer.GetCustomObject<ServerCluster.Client.CustomReport>(exception.Message);
            }
        }

        public void Cancel(Guid requestId)
        {
        }

        public AsyncRequestProgress GetProgress(Guid requestId)
        {
            // Progress comes straight from the server for the given request id, with no local
            // tracking.
            return this.proxy.GetProgress(requestId);
        }

        public void EndRequest(Guid requestId)
        {
        }
        #endregion
    }
}
