/*
 * Moves binary attachments between client and server and keeps the local file cache in step.
 * SaveOrUpdateBinaryFile acts on the file's status: it clears the path of deleted files and
 * uploads networked ones, recording the new binary id against the local path.
 * UpdateClientBinaryFile resolves a file's id to a local path, trying the cache first and then
 * optionally downloading and copying the file into a chosen folder. Both transfers forward
 * progress reports and tie the cancellation token to the transfer proxy only for the duration of
 * the call.
 */
using PELDEBEX.Client.Framework.Business;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.IO;
    using System.Threading;

    public class BinaryFileService : IBinaryFileService
    {
        private readonly IBinaryFileCacheService binaryFileCacheService;

        public BinaryFileService(IBinaryFileCacheService binaryFileCacheService)
        {
            this.binaryFileCacheService = binaryFileCacheService;
        }

        public void SaveOrUpdateBinaryFile(IServerFile serverFile, Entity entity, BinaryFileUploadType binaryFileUploadType, IProgress<FileTransferEventArgs> progress = null, CancellationToken token = default)
        {
            // Read before RefreshServerFile runs, so the cache entry below still names the local
            // file that was uploaded.
            var filePath = serverFile.FileFullPath;
            var status = serverFile.GetServerFileStatus();
            switch (status)
            {
                case ServerFileStatus.Delete:
                    serverFile.FileFullPath = null;
                    break;
                // Any status other than Delete and Net leaves the file untouched.
                case ServerFileStatus.Net:
                    //upload
                    var iProxy = ServerProvider.Server.BinaryFileTransferImpl;
                    EventHandler<FileTransferEventArgs> statusHandler = (sender, e) => progress?.Report(e);
                    iProxy.FileTransferStatus += statusHandler;
                    // Cancelling the token while the upload runs calls CancelCurrentFileTransfer
                    // on the proxy.
                    var cancelRegistration = token.Register(iProxy.CancelCurrentFileTransfer);
                    try
                    {
                        var args = new FileUploadArgs(entity, binaryFileUploadType, serverFile.FileFullPath);
                        var newBinaryId = iProxy.UploadFromClientToServer(args);
                        // The file now refers to the server copy by its new id. The cache maps
                        // that id to the local original, and Insert ignores the entry if that file
                        // no longer exists.
                        serverFile.RefreshServerFile(newBinaryId, null);
                        this.binaryFileCacheService.Insert(newBinaryId, filePath);
                    }
                    finally
                    {
                        // Detaching in finally stops this call's progress handler and cancel
                        // callback from firing after it returns, even when the upload throws.
                        iProxy.FileTransferStatus -= statusHandler;
                        cancelRegistration.Dispose();
                    }

                    break;
                default:
                    break;
            }
        }

        public void UpdateClientBinaryFile(IServerFile serverFile, string downloadPath = null, bool isDownload = true, IProgress<FileTransferEventArgs> progress = null, CancellationToken token = default)
        {
            // An empty id means nothing is stored on the server, so the file is left as it is.
            if (serverFile.BinaryFileId == Guid.Empty)
            {
                return;
            }

            string existFilePath = binaryFileCacheService.GetFilePath(serverFile.BinaryFileId);
            // A cached path is returned only if its file still exists, which GetFilePath checks.
            // In that case no download is made.
            if (!string.IsNullOrWhiteSpace(existFilePath))
            {
                serverFile.RefreshServerFile(serverFile.BinaryFileId, existFilePath);
                return;
            }

            // With isDownload false, the file is refreshed with no local path instead of being
            // fetched.
            if (!isDownload)
            {
                serverFile.RefreshServerFile(serverFile.BinaryFileId, null);
                return;
            }

            var iProxy = ServerProvider.Server.BinaryFileTransferImpl;
            EventHandler<FileTransferEventArgs> statusHandler = (sender, e) => progress?.Report(e);
            iProxy.FileTransferStatus += statusHandler;
            var cancelRegistration = token.Register(iProxy.CancelCurrentFileTransfer);
            try
            {
                // The proxy downloads to its own location and returns that path. With no
                // downloadPath, that path is used directly.
                var downloadBinaryFilePath = iProxy.DownloadFromServerToClient(serverFile.BinaryFileId);
                var filePath = "";
                if (string.IsNullOrWhiteSpace(downloadPath))
                {
                    filePath = downloadBinaryFilePath;
                }
                else
                {
                    try
                    {
                        var fileName = Path.GetFileName(downloadBinaryFilePath);
                        if (fileName != null)
                        {
                            filePath = Path.Combine(downloadPath, fileName);
                            // Avoids overwriting an existing file. For example, downloading
                            // report.pdf into a folder that already has one yields a generated
                            // name ending in .pdf, retried until the name is unused.
                            if (File.Exists(filePath))
                            {
                                var fileExt = Path.GetExtension(fileName);
                                do
                                {
                                    filePath = Disk.GetTempFileNameWithFullPath(downloadPath, fileExt);
                                } while (File.Exists(filePath));
                            }
                            File.Copy(downloadBinaryFilePath, filePath);
                        }
                        else
                        {
                            filePath = downloadBinaryFilePath;
                        }


                    }
                    finally
                    {
                        // The proxy's download is deleted once it has been copied, including when
                        // the copy throws, so only the copy in downloadPath remains.
                        Disk.SafeDelete(downloadBinaryFilePath);
                    }
                }
                serverFile.RefreshServerFile(serverFile.BinaryFileId, filePath);
                // Caches the path as stored on the file after the refresh.
                this.binaryFileCacheService.Insert(serverFile.BinaryFileId, serverFile.FileFullPath);
            }
            finally
            {
                iProxy.FileTransferStatus -= statusHandler;
                cancelRegistration.Dispose();
            }

        }
    }
}
