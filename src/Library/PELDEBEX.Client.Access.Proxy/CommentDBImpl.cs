/*
 * Client proxy for comments, which are stored on the server as MHT files identified by a Guid.
 * Comment bodies move through the binary file transfer client, and a CommentDao keeps a local JSON
 * map from comment id to file path as a download cache. Reads reuse the cached file when it still
 * exists, and otherwise download it and record the new path. Writes convert HTML to an MHT file,
 * upload it, and record the returned id so later reads stay local. Comment lists for an entity
 * come from the remote comment service.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.IO;
using System.Runtime.ExceptionServices;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Global;
using PELDEBEX.Utils.Common;
using PELDEBEX.Utils.Mail;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class CommentDBImpl : ICommentDB
    {
        private readonly IBinaryFileTransfer m_binaryFileTransfer;
        private readonly ICommentDao m_commentDao;
        private readonly ServerCluster.Client.ICommentDB m_commentDb;
        public event EventHandler<FileTransferEventArgs>? OnProgress;

        public CommentDBImpl(string baseUrl)
        {
            m_binaryFileTransfer = new BinaryFileTransferImpl(baseUrl);
            m_binaryFileTransfer.FileTransferStatus += OnTransferStatus;

            m_commentDb =
                (ServerCluster.Client.ICommentDB)Activator.GetObject(
                    typeof(ServerCluster.Client.ICommentDB), baseUrl + ServerURLConst.CommentDBURL);
            // The cache map lives in the data directory under the comment file name, and that
            // directory is joined with the platform separator character.
            var commentDataFilePath = string.Format(@"{0}{1}{2}", Global.Global.DataPath, Path.DirectorySeparatorChar, clsGlobalConstant.COMMENT_FILE);
            m_commentDao = new CommentDao(commentDataFilePath);
        }

        public string GetComment(Guid id)
        {
            // An empty id means there is no comment, so an empty string is returned without
            // touching the cache or the server.
            if (id!=Guid.Empty)
            {
                var filePath = m_commentDao.GetPath(id);
                // A missing entry or a deleted local file both trigger a fresh download, and the
                // cache entry is then updated to the new path.
                if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                {
                    filePath = m_binaryFileTransfer.DownloadFromServerToClient(id);
                    m_commentDao.SaveOrUpdate(id, filePath);
                }
                // Returns only the HTML body extracted from the MHT file, using the temp path for
                // any extracted parts; GetCommentFile returns a converted HTML file instead.
                return MhtUtils.GetHtmlBodyFromMhtFile(filePath, Global.Global.TempPath);
            }
            return string.Empty;
        }

        /// <summary>
        /// the comment file is an mht file
        /// </summary>
        public string GetCommentFile(Guid commentId)
        {
            if (commentId != Guid.Empty)
            {
                var filePath = m_commentDao.GetPath(commentId);
                if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                {
                    filePath = m_binaryFileTransfer.DownloadFromServerToClient(commentId);
                    m_commentDao.SaveOrUpdate(commentId, filePath);
                }
                return MhtUtils.ConvertMhtFileToHtmlFile(filePath, Global.Global.TempPath);
            }
            return string.Empty;
        }

        public Guid SetComment(string htmlBody, Entity authorEntity)
        {
            // The MHT file is written to the comment cache path, and that same local file is
            // recorded below, so reading the comment back needs no download.
            string file = MhtUtils.ConvertHtmlBodyToMhtFile(htmlBody, Global.Global.CommentCachePath);
            var uploadArgs = new FileUploadArgs(authorEntity, BinaryFileUploadType.eComment, file);
            
            Guid fileId = m_binaryFileTransfer.UploadFromClientToServer(uploadArgs);
            // The mapping is stored only after a successful upload, because the key is the file id
            // the server returns.
            m_commentDao.SaveOrUpdate(fileId, file);

            return fileId;
        }

        public IList<Comment> GetComment(Entity entity)
        {
            return m_commentDb.GetComments(entity);
        }

        void OnTransferStatus(Object sender, FileTransferEventArgs e)
        {
            // Re-raises transfer progress with this proxy as sender, and only when someone is
            // subscribed.
            OnProgress?.Invoke(this, e);
        }
        
        public void CancelFileUpload()
        {
            m_binaryFileTransfer.CancelCurrentFileTransfer();
        }
    }
}
