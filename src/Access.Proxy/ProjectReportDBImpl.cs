/*
 * Builds a custom report as a long-running server request. CreateReport starts the request with
 * BeginCreateReport and hands its id to an AsyncUtils helper. The helper also gets a delegate that
 * collects the result through EndCreateReport. The helper is built with this object as its
 * IAsyncDB, and GetProgress forwards progress queries for a request id to the server. If
 * EndCreateReport throws LargeQueryException, the report is fetched through the transfer service
 * instead.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Threading;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.ServerCluster.Entity;
    using PELDEBEX.Utils.Common;

    public class ProjectReportDBImpl : IProjectReportDB, IAsyncDB
    {
        private readonly IAsyncUtils _asyncUtils;
        private readonly PELDEBEX.ServerCluster.Client.IProjectReportDB _reportingService;
        private readonly LargeQueryTransferImpl _largeQueryTransferService;

        public ProjectReportDBImpl(string baseUrl)
        {
            AdditionInitializer.InitializeAll();

            // The helper receives this instance, so the IAsyncDB calls it makes come back to the
            // methods of this class.
            _asyncUtils = new AsyncUtils(this);

            var url = string.Concat(baseUrl, "IProjectReportDB");
            _reportingService = (PELDEBEX.ServerCluster.Client.IProjectReportDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IProjectReportDB), url);
            _largeQueryTransferService = new LargeQueryTransferImpl(baseUrl);
        }

        public CustomReport CreateReport(IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            // The server request must be started first, because RunRequest needs its id.
            var requestId = _reportingService.BeginCreateReport();
            // The delegate uses the id the helper passes in (requestIdOfTask), not the captured
            // requestId. progress and token are handed to the helper as well.
            return _asyncUtils.RunRequest(requestId, requestIdOfTask =>
            {
                try
                {
                    return _reportingService.EndCreateReport(requestIdOfTask);
                }
                catch (LargeQueryException e)
                {
                    // Single-object form of the fallback, typed as CustomReport.
                    return _largeQueryTransferService.GetCustomObject<CustomReport>(e.Message);
                }
            }, progress, token);
        }

        public void Cancel(Guid requestId)
        {
        }

        public AsyncRequestProgress GetProgress(Guid requestId)
        {
            // Polls the server for the progress of the given request.
            return _reportingService.GetProgress(requestId);
        }

        public void EndRequest(Guid requestId)
        {
        }
    }
}
