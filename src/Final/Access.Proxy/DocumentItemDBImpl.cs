/*
 * Forwards document operations from the client to remote DocumentDB and VersionDB objects that are
 * reached through .NET remoting proxies built from one base URL. File contents go to and from the
 * server through a binary file transfer helper, whose progress events are passed on through
 * OnProgress. A local sync-version store, keyed by document id, chooses which version is read,
 * checked out or copied. Delete and CheckIn drop that local entry before they call the server.
 * Insert and the uploading MoveSpecial upload the file first, then send the new binary id to the
 * server in a VersionRequest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
namespace PELDEBEX.Client.Access.Proxy
{
    public class DocumentItemDBImpl : IDocumentDB
    {
        #region Fields
        /// <summary>
        /// Created per instance for baseUrl and subscribed in the constructor, so uploads,
        /// downloads and cancels from this proxy all go through it.
        /// </summary>
        private readonly IBinaryFileTransfer _binaryFileTransfer;
        private readonly ServerCluster.Client.IDocumentDB _documentDB;
        /// <summary>
        /// Local store of the version each document is pinned to; FindById returning null means no
        /// pin, and callers then fall back to Guid.Empty or the latest version.
        /// </summary>
        private readonly ISyncVersionDao _syncVersionDao;
        private readonly ServerCluster.Client.IVersionDB _versionDB;
        #endregion
        #region IDocumentDB Members
        public DocumentItemDBImpl(string baseUrl)
        {
            // Activator.GetObject only builds a transparent proxy for baseUrl + "/DocumentDB.rem";
            // the server is first contacted when a method is invoked on it.
            _documentDB = (ServerCluster.Client.IDocumentDB)Activator.GetObject(typeof(ServerCluster.Client.IDocumentDB), baseUrl + "/DocumentDB.rem");
            _versionDB = (ServerCluster.Client.IVersionDB)Activator.GetObject(typeof(ServerCluster.Client.IVersionDB), baseUrl + "/VersionDB.rem");
            _binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            // Without this subscription, transfer progress would never reach OnProgress listeners.
            _binaryFileTransfer.FileTransferStatus += BinaryFileTransferOnFileTransferStatus;
            // The sync-version file sits directly under Global.DataPath, joined with the
            // platform's separator character, so the path is only as right as DataPath is when
            // this constructor runs.
            string path = $"{Global.Global.DataPath}{Path.DirectorySeparatorChar}{CommonUtilsConstant.DB_VERSION_FILENAME}";
            _syncVersionDao = new SyncVersionDao(path);
        }
        public void Move(Guid userId, Guid documentId, Guid srcFolderId, Guid dstFolderId)
        {
            _documentDB.Move(userId, documentId, srcFolderId, dstFolderId);
        }
        public void Rename(Guid userId, Guid documentId, string newName)
        {
            _documentDB.Rename(userId, documentId, newName);
        }
        public void Delete(Guid userId, Guid documentId, Guid folderId)
        {
            // The local pin is removed first, so if the server delete throws, the document is
            // already unpinned locally.
            _syncVersionDao.Delete(documentId);
            _documentDB.Delete(userId, documentId, folderId);
        }
        public Guid CheckIn(Guid userId, VersionRequest versionRequest)
        {
            // Clearing the pin means later Read and CheckOut calls ask the server with Guid.Empty
            // instead of the previously pinned version.
            _syncVersionDao.Delete(versionRequest.DocumentId);
            return _documentDB.CheckIn(userId, versionRequest);
        }
        public void UndoCheckOut(Guid userId, Guid documentId)
        {
            _documentDB.UndoCheckOut(userId, documentId);
        }
        /// <summary>
        /// The caller's fileUploadArgs gets its Filename overwritten with documentLong.TempLoc. The
        /// upload must finish before the server insert, because the insert references the binary id
        /// the upload returns.
        /// </summary>
        public DocumentLong Insert(DocumentLong documentLong, FileUploadArgs fileUploadArgs, Guid commentId)
        {
            // Upload
            fileUploadArgs.Filename = documentLong.TempLoc;
            Guid binaryFileId = _binaryFileTransfer.UploadFromClientToServer(fileUploadArgs);
            // Insert db
            VersionRequest newVersionRequest = new VersionRequest
            {
                DocumentName = documentLong.Document.Name,
            };
            string versionLabel = LanguageService.GetString("SEL_VERSION");
            // A null or empty localized label is replaced by a fixed text, so the server always
            // receives a non-empty VersionLabel.
            newVersionRequest.VersionLabel = String.IsNullOrEmpty(versionLabel) ? "+ selected release +" : versionLabel;
            newVersionRequest.CommentId = commentId;
            newVersionRequest.BinaryFileId = binaryFileId;
            return _documentDB.Insert(Global.Global.LoginUserId, documentLong, newVersionRequest);
        }
        public DocumentLong Copy(DocumentLong documentLong, Guid commentId)
        {
            // Get BinaryFile of
            SyncVersionItem syncVersionItem = _syncVersionDao.FindById(documentLong.Document.Id);
            // A local pin wins; otherwise the document's LatestVersionId is used. The version is
            // read to learn which binary file to duplicate.
            var versionItemId = syncVersionItem != null ? syncVersionItem.CurrentVersionItemId : documentLong.Document.LatestVersionId;
            VersionLong versionLong = _versionDB.Read(versionItemId);
            // The copy gets its own server-side duplicate of the binary, so it does not share file
            // contents with the source document.
            Guid binaryFileId = _binaryFileTransfer.Duplicate(versionLong.Version.BinaryFileId);
            // Insert db
            VersionRequest newVersionRequest = new VersionRequest
            {
                DocumentName = documentLong.Document.Name,
                VersionLabel = LanguageService.GetString("SEL_VERSION"),
                CommentId = commentId,
                BinaryFileId = binaryFileId,
            };
            // Only Name and Size are carried over; every other Document property keeps the default
            // a new Document has.
            Document newDocument = new Document
            {
                Name = documentLong.Document.Name,
                Size = documentLong.Document.Size,
            };
            // This mutates the caller's documentLong, which afterwards holds the new Document
            // rather than the source one.
            documentLong.Document = newDocument;
            return _documentDB.Insert(Global.Global.LoginUserId, documentLong, newVersionRequest);
        }
        public void Link(DocumentLong documentLong)
        {
            _documentDB.Link(Global.Global.LoginUserId, documentLong);
        }
        public void MoveSpecial(DocumentLong documentLong, Entity entityOwner, FolderShort sourceFolder)
        {
            _documentDB.MoveSpecial(Global.Global.LoginUserId, documentLong, entityOwner, sourceFolder);
        }
        /// <summary>
        /// Same upload-then-label steps as Insert, but the server call moves the document away from
        /// oldRelation while attaching the newly uploaded version.
        /// </summary>
        public DocumentLong MoveSpecial(DocumentLong documentLong, ItemRelation oldRelation, FileUploadArgs fileUploadArgs,
            Guid commentId)
        {
            // Upload
            fileUploadArgs.Filename = documentLong.TempLoc;
            Guid binaryFileId = _binaryFileTransfer.UploadFromClientToServer(fileUploadArgs);
            // Insert db
            VersionRequest newVersionRequest = new VersionRequest
            {
                DocumentName = documentLong.Document.Name,
            };
            string versionLabel = LanguageService.GetString("SEL_VERSION");
            newVersionRequest.VersionLabel = String.IsNullOrEmpty(versionLabel) ? "+ selected release +" : versionLabel;
            newVersionRequest.CommentId = commentId;
            newVersionRequest.BinaryFileId = binaryFileId;
            return _documentDB.MoveSpecial(Global.Global.LoginUserId, documentLong, oldRelation, newVersionRequest);
        }
        public bool Contains(ItemRelation itemRelation)
        {
            return _documentDB.Contains(itemRelation);
        }
        public Document CheckOut(Document document)
        {
            SyncVersionItem syncVersionItem = _syncVersionDao.FindById(document.Id);
            // With no local pin, Guid.Empty is sent as the version id.
            Guid versionId = syncVersionItem != null ? syncVersionItem.CurrentVersionItemId : Guid.Empty;
            return _documentDB.CheckOut(Global.Global.LoginUserId, document, versionId);
        }
        /// <summary>
        /// Metadata is updated before the file contents. If uploading the contents fails, the
        /// server already holds the new Size.
        /// </summary>
        public void Update(Guid userId, Document document, string localPath)
        {
            // Update binary file
            FileInfo fileInfo = new FileInfo(localPath);
            // Size is taken from the local file; FileInfo.Length throws FileNotFoundException when
            // localPath does not exist.
            document.Size = fileInfo.Length;
            _documentDB.Update(userId, document);
            // The document is re-read with Guid.Empty to find the binary file id whose contents
            // UpdateFile replaces.
            Guid binaryFileId = _documentDB.Read(userId, document.Id, Guid.Empty).BinaryFileId;
            _binaryFileTransfer.UpdateFile(binaryFileId, localPath);
        }
        public Document Load(Guid documentId)
        {
            return _documentDB.Load(documentId);
        }
        public DocumentLong Read(Guid userId, Guid documentId)
        {
            // Download file
            SyncVersionItem syncVersionItem = _syncVersionDao.FindById(documentId);
            // The pinned version is requested if one exists, otherwise Guid.Empty.
            Guid versionId = syncVersionItem != null ? syncVersionItem.CurrentVersionItemId : Guid.Empty;
            DocumentLong documentLong = _documentDB.Read(userId, documentId, versionId);
            // If the documentLong is null.
            if (documentLong == null) { return null; }
            // TempLoc receives the location the downloaded binary was written to; callers open the
            // file from there.
            documentLong.TempLoc = _binaryFileTransfer.DownloadFromServerToClient(documentLong.BinaryFileId);
            return documentLong;
        }
        public event EventHandler<FileTransferEventArgs> OnProgress;
        public void CancelFileTransfer()
        {
            _binaryFileTransfer.CancelCurrentFileTransfer();
        }
        public IList<DocumentLong> LoadAllCheckedOut(Guid userId)
        {
            return _documentDB.LoadAllCheckedOut(userId);
        }
        #endregion
        #region Method
        /// <summary>
        /// Re-raises each transfer status with this proxy as the sender; nothing is raised when no
        /// one subscribed.
        /// </summary>
        private void BinaryFileTransferOnFileTransferStatus(object sender, FileTransferEventArgs fileTransferEventArgs)
        {
            if (OnProgress != null)
            {
                OnProgress(this, fileTransferEventArgs);
            }
        }
        #endregion
    }
}
