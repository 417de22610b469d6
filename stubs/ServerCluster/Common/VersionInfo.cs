// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>A version of the client, as the auto update compares it.</summary>
    [Serializable]
    public class VersionInfo
    {
    }
}
