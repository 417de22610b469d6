// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Server
{
    /// <summary>One setting of one user, kept on the server.</summary>
    [Serializable]
    public class UserSetting : ObjectBase
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
