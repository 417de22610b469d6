// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Property
{
    /// <summary>A photo of a contact, kept as a binary file.</summary>
    [Serializable]
    public class Photo : ObjectBase
    {
        public Guid BinaryFileId { get; set; }
    }
}
