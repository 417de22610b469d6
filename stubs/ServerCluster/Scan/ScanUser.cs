// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Scan
{
    /// <summary>A scan as one user has it.</summary>
    [Serializable]
    public class ScanUser : ObjectBase
    {
    }
}
