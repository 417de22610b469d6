// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Permission
{
    /// <summary>A group of users that permissions are given to.</summary>
    [Serializable]
    public class UserGroup : ObjectBase
    {
    }
}
