// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Login
{
    /// <summary>One log-in of a user, as the server records it.</summary>
    [Serializable]
    public class ClientLoginRecord : ObjectBase
    {
    }
}
