// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// A file that an object carries: the Id of its binary file on the server and its local path. A path set from outside
    /// is a local file that is not on the server yet (Net: to upload); RefreshServerFile records what the server holds.
    /// </summary>
    [Serializable]
    public class ServerFile : IServerFile
    {
        private string _fileFullPath;
        private bool _isNotOnServer;

        public Guid BinaryFileId { get; private set; }

        public string FileFullPath
        {
            get => _fileFullPath;
            set
            {
                _fileFullPath = value;
                _isNotOnServer = !string.IsNullOrWhiteSpace(value);
            }
        }

        public ServerFileStatus GetServerFileStatus()
        {
            return _isNotOnServer ? ServerFileStatus.Net : ServerFileStatus.None;
        }

        public void RefreshServerFile(Guid binaryFileId, string fileFullPath)
        {
            BinaryFileId = binaryFileId;
            _fileFullPath = fileFullPath;
            _isNotOnServer = false;
        }
    }
}
