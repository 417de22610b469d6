// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>A field that MS Word templates can hold.</summary>
    [Serializable]
    public class MSWordField : ObjectBase
    {
    }
}
