/*
 * Client-side access to scanned documents, combining three helpers made in the constructor: a
 * remoting handle, a binary file transfer and a large-query fetcher. Insert uploads the scan's
 * local file first when it has no binary file yet, so the server receives the new file id in the
 * same ScanLong. ReadPath reads the scan record and then downloads its file. Transfer progress
 * from the file helper is re-raised as this object's OnProgress. The two ReadAll overloads fall
 * back to _largeQueryTransferImpl when the server raises LargeQueryException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Scan;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ScanDBImpl : IScanDB
    {
        /// <summary>
        /// Owns uploads and downloads; its progress event is wired once in the constructor.
        /// </summary>
        private readonly IBinaryFileTransfer _binaryFileTransfer;
        private readonly ServerCluster.Client.IScanDB _scanDB;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;

        #region General

        public ScanDBImpl(string baseUrl)
        {
            _scanDB = (ServerCluster.Client.IScanDB)Activator.GetObject(typeof(ServerCluster.Client.IScanDB), baseUrl + StringResources.Get(13352));
            _binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            // Subscribing here means every transfer made through this instance reports through
            // OnProgress.
            _binaryFileTransfer.FileTransferStatus += OnFileTransferProgress;

            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region IScanDB Members

        public ServerCluster.Scan.Scan Read(Guid scanItemId)
        {
            return _scanDB.Read(scanItemId);
        }

        public Guid Insert(ScanLong scanLong, ServerCluster.Relation.ItemNew[] itemNews)
        {
            // An empty Id marks a scan not yet stored, so only then can the file need uploading
            // and the name need trimming.
            if (scanLong.Scan.Id == Guid.Empty)
            {
                #region Upload File
                if (scanLong.Scan.BinaryFileId == Guid.Empty)
                {
                    // The local file at TempLoc is the upload source; the first argument is left
                    // null.
                    var fileUploadArgs = new ServerCluster.Object.FileUploadArgs(null, ServerCluster.Object.BinaryFileUploadType.ScanAttachment, scanLong.TempLoc);
                    var binaryFileId = _binaryFileTransfer.UploadFromClientToServer(fileUploadArgs);
                    // Setting the id before _scanDB.Insert lets the server link the record to the
                    // uploaded file.
                    scanLong.Scan.BinaryFileId = binaryFileId;
                }
                // Strips any directory, so a local name like C:\scans\a.pdf is stored as a.pdf.
                var fileName = Path.GetFileName(scanLong.Scan.FileName);
                scanLong.Scan.FileName = fileName;
                #endregion
            }
            else
            {
                scanLong.Scan.BinaryFileId = scanLong.Scan.BinaryFileId;
            }
            return _scanDB.Insert(scanLong, itemNews);
        }

        public void Update(ScanLong scanLong)
        {
            _scanDB.Update(scanLong);
        }

        public ServerCluster.Scan.Scan Update(ServerCluster.Scan.Scan scan, ServerCluster.Relation.ItemNew itemNew)
        {
            return _scanDB.Update(scan, itemNew);
        }

        public string ReadPath(Guid scanItemId)
        {
            // Two round trips: the scan record supplies BinaryFileId, and the download returns the
            // result string.
            var scan = _scanDB.Read(scanItemId);
            return _binaryFileTransfer.DownloadFromServerToClient(scan.BinaryFileId);
        }

        public IList<ServerCluster.Scan.Scan> ReadAll(Guid fromContactId, Guid toContactId, DateTime fromTime, DateTime toTime, ScanType scanType)
        {
            try
            {
                return _scanDB.ReadAll(fromContactId, toContactId, fromTime, toTime, scanType);
            }
            catch (LargeQueryException ex)
            {
                // The large result is fetched as a list using the exception message, keeping the
                // return type of the direct call.
                return _largeQueryTransferImpl.GetList<ServerCluster.Scan.Scan>(ex.Message);
            }
        }

        public IList<ScanUser> ReadAll(Guid userId, DateTime timeStamp)
        {
            try
            {
                return _scanDB.ReadAll(userId, timeStamp);
            }
            catch (LargeQueryException ex)
            {
                return _largeQueryTransferImpl.GetList<ScanUser>(ex.Message);
            }
        }

        public void UpdateStatus(Guid scanItemsId)
        {
            _scanDB.UpdateStatus(scanItemsId);
        }

        /// <summary>
        /// Raised with this instance as sender for every progress report of the file helper.
        /// </summary>
        public event EventHandler<ServerCluster.Common.FileTransferEventArgs> OnProgress;
        public void CancelFileUpload()
        {
            // Cancels the file helper's current transfer, whichever direction it is running.
            _binaryFileTransfer.CancelCurrentFileTransfer();
        }
        #endregion
        private void OnFileTransferProgress(object sender, ServerCluster.Common.FileTransferEventArgs e)
        {
            // The null check avoids a NullReferenceException when nobody subscribed; the original
            // sender is replaced by this.
            if (OnProgress != null) OnProgress(this, e);
        }
    }
}
