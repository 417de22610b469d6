/*
 * Client proxy for document templates, which are looked up and deleted by file extension on a
 * remote DocumentTemplateDB object. Read also downloads the template's binary file through a
 * transfer helper and stores where it landed in TempLoc. Transfer progress is passed on through
 * OnProgress, and CancelFileUpload stops the current transfer.
 */
using System;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Object;
namespace PELDEBEX.Client.Access.Proxy
{
    public class DocumentTemplateDBImpl : IDocumentTemplateDB
    {
        #region Fields
        private readonly ServerCluster.Client.IDocumentTemplateDB _documentTemplateDB;
        private readonly IBinaryFileTransfer _binaryFileTransfer;
        #endregion
        #region IDocumentTemplateDB Members
        public DocumentTemplateDBImpl(string baseUrl)
        {
            _documentTemplateDB = (ServerCluster.Client.IDocumentTemplateDB)Activator.GetObject(typeof(ServerCluster.Client.IDocumentTemplateDB), baseUrl + "/DocumentTemplateDB.rem");
            _binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            _binaryFileTransfer.FileTransferStatus += BinaryFileTransferOnFileTransferStatus;
        }
        public DocumentTemplateLong Read(Guid userId, string ext)
        {
            DocumentTemplateLong documentTemplateLong = _documentTemplateDB.Read(ext);
            // Read needs a template for ext; the download uses the BinaryFileId of the returned
            // template.
            documentTemplateLong.TempLoc = _binaryFileTransfer.DownloadFromServerToClient(documentTemplateLong.DocumentTemplate.BinaryFileId);
            return documentTemplateLong;
        }
        public void Delete(Guid userId, string ext)
        {
            _documentTemplateDB.Delete(ext);
        }
        public event EventHandler<FileTransferEventArgs> OnProgress;
        #endregion
        #region Method
        /// <summary>
        /// Same relay as in the other proxies, with this object as the sender.
        /// </summary>
        private void BinaryFileTransferOnFileTransferStatus(object sender, FileTransferEventArgs fileTransferEventArgs)
        {
            if (OnProgress != null)
            {
                OnProgress(this, fileTransferEventArgs);
            }
        }
        /// <summary>
        /// Cancels whichever transfer the helper is currently running, download or upload.
        /// </summary>
        public void CancelFileUpload()
        {
            _binaryFileTransfer.CancelCurrentFileTransfer();
        }
        #endregion
    }
}
