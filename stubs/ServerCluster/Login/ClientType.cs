// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Login
{
    /// <summary>The kind of client that logs in.</summary>
    public enum ClientType
    {
        Desktop = 0,
    }
}
