/*
 * Uploads files to a remote file-transfer server and relays upload progress to callers. The
 * constructor resolves the remoting proxy from the base URL plus the FileTransferSharing setting.
 * It wraps the proxy in a FileTransferClient that works in the global temp path and subscribes to
 * that client's progress. Any failure during this setup is rethrown as ApplicationException.
 */
using System;
using System.Configuration;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.BinaryFile.Delegate;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class EmailFileTransferImpl : IEmailFileTransfer
    {
        private readonly FileTransferClient _fileTransferClient;

        public EmailFileTransferImpl(string baseUrl)
        {
            try
            {
                string url = baseUrl + ConfigurationManager.AppSettings["FileTransferSharing"];
                var remote = (IFileTransferServer)Activator.GetObject(typeof(IFileTransferServer), url);
                _fileTransferClient = new FileTransferClient(remote, Global.Global.TempPath);
                _fileTransferClient.FileTransferProgress += OnFileTransferProgress;
            }
            catch (Exception ex)
            {
                // The URL is rebuilt from the setting for the message. Only the text of the
                // original exception is carried over, not the exception object.
                throw new ApplicationException(string.Format("Exception when connecting to server {0}, Exception: {1}", baseUrl + ConfigurationManager.AppSettings["FileTransferSharing"], ex.Message));
            }
        }

        public void UploadFile(string file)
        {
            _fileTransferClient.UploadFile(file);
        }


        #region  filetransfer
        /// <summary>
        /// on file transfer progress
        /// </summary>

        public event EventHandler<FileTransferEventArgs> OnProgress;

        /// <summary>
        /// cancel file upload
        /// </summary>
        public void CancelFileUpload()
        {
            _fileTransferClient.CancelTransfer();
        }

        /// <summary>
        /// Forwards progress with this object as the sender, and is skipped when nobody has
        /// subscribed.
        /// </summary>
        private void OnFileTransferProgress(object sender, FileTransferEventArgs e)
        {
            if (OnProgress != null)
                OnProgress(this, e);
        }
        #endregion
    }
}
