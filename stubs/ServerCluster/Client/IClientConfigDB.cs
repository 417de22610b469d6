// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the clients' configuration.</summary>
    public interface IClientConfigDB
    {
        object GetConfig(ClientConfigType t);
    }
}
