// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for system alerts.</summary>
    public interface ISystemAlertDB
    {
        SystemAlert Save(SystemAlert systemAlert);
    }
}
