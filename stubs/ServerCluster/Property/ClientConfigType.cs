// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Property
{
    /// <summary>Which client configuration to get.</summary>
    public enum ClientConfigType
    {
    }
}
