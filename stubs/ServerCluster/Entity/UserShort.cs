// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Entity
{
    /// <summary>A user in short, as lists show it.</summary>
    [Serializable]
    public class UserShort : ObjectBase
    {
        public Guid ContactId { get; set; }
    }
}
