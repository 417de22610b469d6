// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Property
{
    /// <summary>A postal address of a contact or company.</summary>
    [Serializable]
    public class PostAddress : ObjectBase
    {
    }
}
