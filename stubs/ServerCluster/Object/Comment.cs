// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>A comment on an entity.</summary>
    [Serializable]
    public class Comment : ObjectBase
    {
    }
}
