// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Entity
{
    /// <summary>A user of the CRM.</summary>
    [Serializable]
    public class User : ObjectBase
    {
    }
}
