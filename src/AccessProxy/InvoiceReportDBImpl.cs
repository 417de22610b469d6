/*
 * Client proxy that builds an invoice custom report as a long-running server request. CreateReport
 * starts the request and gets back a Guid. It hands that Guid to AsyncUtils together with
 * EndCreateReport, the caller's progress sink and the cancellation token. AsyncUtils was
 * constructed around this instance, which supplies GetProgress, Cancel and EndRequest as its
 * IAsyncDB members. Fetching the finished report falls back to a file download when the server
 * signals a large result.
 */
using System;
using System.Windows.Forms;
using migration = PELDEBEX.ServerCluster.Client;
using database = PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using task = PELDEBEX.ServerCluster.Client;
using System.Threading;

namespace PELDEBEX.Client.Access.Proxy
{
    public class InvoiceReportDBImpl : IInvoiceReportDB, IAsyncDB
    {
        #region Constructors
        /// <summary>
        /// InvoiceReportDBImpl constructor
        /// </summary>
        public InvoiceReportDBImpl(string baseUrl)
        {
            // The helper receives this instance so that it can reach the IAsyncDB members below by
            // request id.
            _asyncUtils = new AsyncUtils(this);

            var remotingUrl = baseUrl + "ls/IInvoiceReportDB";
            _invoiceReportDB = (database.IInvoiceReportDB)Activator.GetObject(typeof(database.IInvoiceReportDB), remotingUrl);
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }
        #endregion

        #region Public Functions
        public migration.CustomReport CreateReport(IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            // This Guid keys the request in later calls such as progress queries and
            // EndCreateReport.
            Guid requestId = _invoiceReportDB.BeginCreateReport();
            return _asyncUtils.RunRequest<migration.CustomReport>(requestId, (r) => EndCreateReport(r), progress, token);
        }

        /// <summary>
        /// The server throws LargeQueryException when the report is too big to return directly. The
        /// message then names a result file, which is downloaded and read with the custom binary
        /// deserializer.
        /// </summary>
        private migration.CustomReport EndCreateReport(Guid requestId)
        {
            try
            {
                return _invoiceReportDB.EndCreateReport(requestId);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomObject<migration.CustomReport>(lqe.Message);
            }
        }
        /// <summary>
        /// Empty body, so cancelling makes no call to the server from this proxy.
        /// </summary>
        public void Cancel(Guid requestId)
        {
        }
        public AsyncRequestProgress GetProgress(Guid requestId)
        {
            return _invoiceReportDB.GetProgress(requestId);
        }
        /// <summary>
        /// Also empty; ending a request sends nothing to the server.
        /// </summary>
        public void EndRequest(Guid requestId)
        {
        }
        #endregion

        #region Private Variables
        private readonly IAsyncUtils _asyncUtils = null;
        private readonly database.IInvoiceReportDB _invoiceReportDB = null;
        private readonly LargeQueryTransferImpl _largeQueryTransfer = null;
        #endregion
    }
}
