// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for testing the connection's bandwidth.</summary>
    public interface IBandwidthTest
    {
        byte[] DownloadTest(int size);

        void UploadTest(byte[] data);

        void PingTest();
    }
}
