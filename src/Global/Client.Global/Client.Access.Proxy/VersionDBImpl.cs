/*
 * Client side of document versions. Server calls go through a remoting proxy for Version.rem, file
 * contents go through a binary transfer object, and the version each document should show is
 * tracked in a local store. SyncVersion keeps a local record only while a document's current
 * version differs from the latest one, and GetCurrentVersionItemId prefers that record over the
 * newest server version. Transfer progress is re-raised through OnProgress with this object as the
 * sender.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;

    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.Common;
    using PELDEBEX.ServerCluster.Document;

    using Version = PELDEBEX.ServerCluster.Document.Version;

    public class VersionDBImpl : IVersionDB
    {
        private readonly ServerCluster.Client.IVersionDB proxy;

        private readonly IBinaryFileTransfer binaryFileTransfer;

        private readonly ISyncVersionDao syncVersionDao;

        private EventHandler<FileTransferEventArgs> onProgress;

        public VersionDBImpl(string baseUrl)
        {
            this.proxy = (ServerCluster.Client.IVersionDB)Activator.GetObject(typeof(ServerCluster.Client.IVersionDB), baseUrl + @"/Version.rem");
            this.binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            // Hooked once in the constructor, so every download made through this instance reports
            // progress through OnProgress.
            this.binaryFileTransfer.FileTransferStatus += this.BinaryFileTransfer_FileTransferStatus;

            // The local store is a file in the data folder: DataPath, then the directory
            // separator, then DB_VERSION_FILENAME.
            string dbFile = string.Format(@"{0}{1}{2}", PELDEBEX.Client.Global.Global.DataPath, System.IO.Path.DirectorySeparatorChar, PELDEBEX.Client.Global.CommonUtilsConstant.DB_VERSION_FILENAME);
            syncVersionDao = new SyncVersionDao(dbFile);
        }

        public bool SyncVersion(SyncVersionItem syncVersionItem, Guid latestVersionId)
        {
            // A document already on the latest version needs no local record, so its record is
            // removed; otherwise the record is saved or updated. Returns the store's result.
            if (syncVersionItem.CurrentVersionItemId == latestVersionId)
            {
                return syncVersionDao.Delete(syncVersionItem.DocumentItemId);
            }
            else
            {
                return syncVersionDao.SaveOrUpdate(syncVersionItem);
            }
        }

        public VersionLong Read(Guid versionItemId)
        {
            var versionLong = this.proxy.Read(versionItemId);
            // Each read downloads the version's binary and stores the downloaded file's location
            // in TempLoc.
            versionLong.TempLoc = this.binaryFileTransfer.DownloadFromServerToClient(versionLong.Version.BinaryFileId);
            return versionLong;
        }

        public IList<Version> GetAllVersions(Guid documentItemId)
        {
            return this.proxy.GetAllVersions(documentItemId);
        }

        public event EventHandler<FileTransferEventArgs> OnProgress
        {
            add
            {
                EventHandler<FileTransferEventArgs> eventHandler = this.onProgress;
                EventHandler<FileTransferEventArgs> comparand;
                // Lock-free add. If another thread changed onProgress between the read and
                // CompareExchange, the loop retries with the newer value so that no handler is
                // lost.
                do
                {
                    comparand = eventHandler;
                    var newHandler = (EventHandler<FileTransferEventArgs>)Delegate.Combine(comparand, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onProgress, newHandler, comparand);
                }
                while (eventHandler != comparand);
            }
            remove
            {
                EventHandler<FileTransferEventArgs> eventHandler = this.onProgress;
                EventHandler<FileTransferEventArgs> comparand;
                do
                {
                    comparand = eventHandler;
                    var newHandler = (EventHandler<FileTransferEventArgs>)Delegate.Remove(comparand, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.onProgress, newHandler, comparand);
                }
                while (eventHandler != comparand);
            }
        }

        private void BinaryFileTransfer_FileTransferStatus(object sender, FileTransferEventArgs e)
        {
            // Does nothing when there are no subscribers.
            if (this.onProgress != null)
            {
                this.onProgress(this, e);
            }
        }

        public void CancelFileUpload()
        {
            // Stops whatever transfer the binary transfer object is running, which includes
            // downloads made by Read.
            this.binaryFileTransfer.CancelCurrentFileTransfer();
        }

        public Guid GetCurrentVersionItemId(Guid documentId, IList<Version> versions)
        {
            var versionId = Guid.Empty;
            DateTime createdDate = DateTime.MinValue;
            // Picks the version with the latest CreatedOn. The strict > keeps the first of equal
            // times, and an empty list leaves Guid.Empty. For example, versions created at times 1
            // and 5 give the second one.
            foreach (var v in versions)
            {
                if (v.CreatedOn > createdDate)
                {
                    createdDate = v.CreatedOn;
                    versionId = v.Id;
                }
            }

            var syncVersion = syncVersionDao.FindById(documentId);
            // A local record wins over the newest server version, so a document recorded as being
            // on an older version stays on it.
            if (syncVersion != null)
            {
                return syncVersion.CurrentVersionItemId;
            }

            return versionId;
        }

    }
}
