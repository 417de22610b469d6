// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.IO;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.BinaryFile.Delegate
{
    /// <summary>Moves files between a local folder and the server's file service in chunks, raising progress as it goes.</summary>
    public class FileTransferClient
    {
        private const int ChunkSize = 64 * 1024;

        private readonly IFileTransferServer server;

        private readonly string localFolder;

        private volatile bool cancelled;

        public FileTransferClient(IFileTransferServer server, string localFolder)
        {
            this.server = server;
            this.localFolder = localFolder;
        }

        public event EventHandler<FileTransferEventArgs> FileTransferProgress;

        public void CancelTransfer()
        {
            cancelled = true;
        }

        /// <summary>Uploads a local file; returns its server file name.</summary>
        public string UploadFile(string localPath)
        {
            cancelled = false;
            var serverFileName = server.CreateFile(Path.GetFileName(localPath));
            using (var stream = File.OpenRead(localPath))
            {
                var total = stream.Length;
                long done = 0;
                var buffer = new byte[ChunkSize];
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ThrowIfCancelled(serverFileName);
                    var chunk = new byte[read];
                    Array.Copy(buffer, chunk, read);
                    server.AppendChunk(serverFileName, chunk);
                    done += read;
                    OnProgress(done, total, "Uploading " + localPath);
                }
            }

            return serverFileName;
        }

        /// <summary>Downloads a server file into the local folder (a new sub folder when the name is taken); returns the local path.</summary>
        public string DownloadFile(string serverFileName, bool deleteAfter)
        {
            cancelled = false;
            var fileName = Path.GetFileName(serverFileName);
            var localPath = Path.Combine(localFolder, fileName);
            if (File.Exists(localPath))
            {
                localPath = Path.Combine(localFolder, Guid.NewGuid().ToString("N"), fileName);
            }

            Directory.CreateDirectory(Path.GetDirectoryName(localPath));
            var total = server.GetFileLength(serverFileName);
            try
            {
                using (var stream = File.Create(localPath))
                {
                    long done = 0;
                    while (done < total)
                    {
                        if (cancelled)
                        {
                            throw new OperationCanceledException("The download of " + serverFileName + " was cancelled.");
                        }

                        var chunk = server.ReadChunk(serverFileName, done, (int)Math.Min(ChunkSize, total - done));
                        if (chunk == null || chunk.Length == 0)
                        {
                            throw new IOException("The server file " + serverFileName + " ended before its length.");
                        }

                        stream.Write(chunk, 0, chunk.Length);
                        done += chunk.Length;
                        OnProgress(done, total, "Downloading " + fileName);
                    }
                }
            }
            catch
            {
                File.Delete(localPath);
                throw;
            }

            if (deleteAfter)
            {
                server.DeleteFile(serverFileName);
            }

            return localPath;
        }

        private void ThrowIfCancelled(string serverFileName)
        {
            if (cancelled)
            {
                server.DeleteFile(serverFileName);
                throw new OperationCanceledException("The upload to " + serverFileName + " was cancelled.");
            }
        }

        private void OnProgress(long done, long total, string message)
        {
            FileTransferProgress?.Invoke(this, new FileTransferEventArgs(done, total, message));
        }
    }
}
