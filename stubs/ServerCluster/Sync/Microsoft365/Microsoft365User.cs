// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Sync.Microsoft365
{
    /// <summary>The Microsoft 365 user that a token belongs to.</summary>
    [Serializable]
    public class Microsoft365User
    {
    }
}
