// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Property
{
    /// <summary>A phone number of a contact, company or user.</summary>
    [Serializable]
    public class PhoneNumber : ObjectBase
    {
    }
}
