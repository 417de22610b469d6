// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>An alert about the system, kept on the server.</summary>
    [Serializable]
    public class SystemAlert : ObjectBase
    {
    }
}
