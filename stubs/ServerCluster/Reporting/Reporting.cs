// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Reporting
{
    /// <summary>A saved report definition.</summary>
    [Serializable]
    public class Reporting : ObjectBase
    {
    }
}
