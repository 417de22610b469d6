using System;
using System.Configuration;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.BinaryFile.Delegate;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class EmailFileTransferImpl : IEmailFileTransfer
    {
        private readonly FileTransferClient _clientEs;

        public EmailFileTransferImpl(string baseUrl)
        {
            try
            {
                string url = baseUrl + ConfigurationManager.AppSettings["FileTransferSharing"];
                var remote = (IFileTransferServer)Activator.GetObject(typeof(IFileTransferServer), url);
                _clientEs = new FileTransferClient(remote, Global.Global.TempPath);
                _clientEs.FileTransferProgress += EsFileTransferProgress;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(string.Format("Exception when connecting to server {0}, Exception: {1}", baseUrl + ConfigurationManager.AppSettings["FileTransferSharing"], ex.Message));
            }
        }

        public void UploadFile(string file)
        {
            _clientEs.UploadFile(file);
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
            _clientEs.CancelTransfer();
        }

        private void EsFileTransferProgress(object sender, FileTransferEventArgs e)
        {
            if (OnProgress != null)
                OnProgress(this, e);
        }
        #endregion
    }
}
