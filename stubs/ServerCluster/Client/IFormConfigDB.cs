// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the forms' configuration.</summary>
    public interface IFormConfigDB
    {
        IList<FormConfig> LoadAll();
    }
}
