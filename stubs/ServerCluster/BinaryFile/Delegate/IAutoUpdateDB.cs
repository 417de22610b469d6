// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.BinaryFile.Delegate
{
    /// <summary>The server's service for updating the client.</summary>
    public interface IAutoUpdateDB
    {
        VersionInfo CheckVersionInfo(VersionInfo current);

        string GetPackagePath(string package);

        byte[] DownloadTest(int size);
    }
}
