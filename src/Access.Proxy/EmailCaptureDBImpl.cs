/*
 * Client-side access to the remote email-capture service. The constructor builds a remoting proxy
 * and a large-query helper from the same base URL, and each call forwards to the proxy. LoadAll
 * falls back to the helper when the server signals a result too large to return directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Email.Capture;
using PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
    public class EmailCaptureDBImpl : IEmailCaptureDB
    {

        private readonly PELDEBEX.ServerCluster.Client.IEmailCaptureDB _emailCaptureDb;
        private readonly LargeQueryTransferImpl _largeQueryTransferDB;

        public EmailCaptureDBImpl(String baseUrl)
        {
            // baseUrl is concatenated without adding a separator, so it must already end with one.
            var url = String.Format("{0}PELDEBEX.ServerCluster.Client/ServiceProvider/EmailCaptureServiceProvider.rem",baseUrl);
            _emailCaptureDb = (PELDEBEX.ServerCluster.Client.IEmailCaptureDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IEmailCaptureDB), url);
            _largeQueryTransferDB = new LargeQueryTransferImpl(baseUrl);
        }

        public IDictionary<String, EmailCapture> LoadAll(Guid emailCaptureFolderId)
        {
            try
            {
                // Keyed by UIDL; ToDictionary throws if two captures share a UIDL or one has a
                // null UIDL.
                return _emailCaptureDb.LoadAllEmailCapture(emailCaptureFolderId).ToDictionary(e => e.UIDL);
            }
            catch (LargeQueryException lq)
            {
                // The exception message serves as the identifier for fetching the oversized result
                // through the large-query transfer.
                return _largeQueryTransferDB.GetList<EmailCapture>(lq.Message).ToDictionary(e => e.UIDL);
            }
        }

        public void Sync(IList<EmailCapture> emailCaptures)
        {
            _emailCaptureDb.Sync(emailCaptures);
        }

        public EmailCaptureFolder LoadEmailCaptureFolder(string emailAddress, string folderName)
        {
            return _emailCaptureDb.LoadEmailCaptureFolder(emailAddress, folderName);
        }
    }
}
