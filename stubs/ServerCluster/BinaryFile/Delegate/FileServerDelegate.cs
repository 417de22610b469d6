// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.BinaryFile.Delegate
{
    /// <summary>Uploads and downloads the binary files that the server keeps by Id, and server files by name, through the server's file service at a URL.</summary>
    public class FileServerDelegate
    {
        private readonly IFileTransferServer server;

        private readonly FileTransferClient client;

        public FileServerDelegate(string url, string localFolder)
        {
            server = (IFileTransferServer)Activator.GetObject(typeof(IFileTransferServer), url);
            client = new FileTransferClient(server, localFolder);
            client.FileTransferProgress += (sender, e) => FileTransferProgress?.Invoke(this, e);
        }

        public event EventHandler<FileTransferEventArgs> FileTransferProgress;

        public void CancelTransfer()
        {
            client.CancelTransfer();
        }

        /// <summary>Uploads a local file as a new binary file; returns its Id.</summary>
        public Guid Upload(FileUploadArgs fileUploadArgs)
        {
            var serverFileName = client.UploadFile(fileUploadArgs.Filename);
            return server.SaveBinaryFile(serverFileName, fileUploadArgs.UploadType, fileUploadArgs.AuthorEntity);
        }

        /// <summary>Uploads a local file; returns its server file name.</summary>
        public string Upload(string localPath)
        {
            return client.UploadFile(localPath);
        }

        public Guid Duplicate(Guid binaryFileId)
        {
            return server.DuplicateBinaryFile(binaryFileId);
        }

        /// <summary>Downloads a binary file; returns the local path.</summary>
        public string Download(Guid binaryFileId)
        {
            return client.DownloadFile(server.GetBinaryFileName(binaryFileId), false);
        }

        /// <summary>Downloads a server file and keeps it on the server; returns the local path.</summary>
        public string Download(string serverFileName)
        {
            return client.DownloadFile(serverFileName, false);
        }

        /// <summary>Downloads a server file and deletes it on the server; returns the local path.</summary>
        public string DownloadTempFile(string serverFileName)
        {
            return client.DownloadFile(serverFileName, true);
        }

        /// <summary>Replaces the content of a binary file with a local file.</summary>
        public void Update(Guid binaryFileId, string localPath)
        {
            server.UpdateBinaryFile(binaryFileId, client.UploadFile(localPath));
        }
    }
}
