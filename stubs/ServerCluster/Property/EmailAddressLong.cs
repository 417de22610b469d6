// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Property
{
    /// <summary>An e-mail address together with the entity that owns it.</summary>
    [Serializable]
    public class EmailAddressLong : ObjectBase
    {
    }
}
