// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A mail server template (server names and ports) for new e-mail accounts.</summary>
    [Serializable]
    public class EmailAccountTemplate : ObjectBase
    {
    }
}
