/*
 * Starts a report on the remote task-report facade, then lets AsyncUtils run the request by its id
 * until the result is fetched. The result comes from EndCreateReport, or from the large-query
 * transfer when the server throws LargeQueryException instead.
 */
using System;
using System.Threading;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TaskReportDBImpl : ITaskReportDB, IAsyncDB
    {
        private readonly IAsyncUtils _asyncUtils;
        private readonly ServerCluster.Client.ITaskReportDB _proxy;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;
        public TaskReportDBImpl(string baseUrl)
        {
            // AsyncUtils gets this instance as its IAsyncDB, so the request it runs can reach
            // GetProgress here.
            _asyncUtils = new AsyncUtils(this);
            string url = baseUrl + Constants.TASK_REPORT_FACADE_URI;
            _proxy = (ServerCluster.Client.ITaskReportDB)Activator.GetObject(typeof(ServerCluster.Client.ITaskReportDB), url);
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }

        public CustomReport CreateReport(IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            // The server request starts here, before RunRequest sees the token, so a token that is
            // already cancelled does not prevent it.
            Guid requestId = _proxy.BeginCreateReport();
            return _asyncUtils.RunRequest(requestId, id =>
            {
                try
                {
                    return _proxy.EndCreateReport(id);
                }
                catch (LargeQueryException exception)
                {
                    // The large-query transfer fetches the report instead, with the exception
                    // message as its only input.
                    return _largeQueryTransferImpl.GetCustomObject<CustomReport>(exception.Message);
                }
            }, progress, token);
        }



        public void Cancel(Guid requestId)
        {

        }

        public AsyncRequestProgress GetProgress(Guid requestId)
        {
            return _proxy.GetProgress(requestId);
        }

        public void EndRequest(Guid requestId)
        {

        }




    }
}
