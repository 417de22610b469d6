// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Object
{
    public enum ServerFileStatus
    {
        None,
        Net,
        Delete,
    }

    /// <summary>A file that an object keeps on the server by Id and on the client by path.</summary>
    public interface IServerFile
    {
        Guid BinaryFileId { get; }

        string FileFullPath { get; set; }

        ServerFileStatus GetServerFileStatus();

        void RefreshServerFile(Guid binaryFileId, string fileFullPath);
    }
}
