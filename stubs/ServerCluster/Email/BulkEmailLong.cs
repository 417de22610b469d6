// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
    /// <summary>A bulk e-mail with its details.</summary>
    [Serializable]
    public class BulkEmailLong : ObjectBase
    {
    }
}
