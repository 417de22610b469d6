// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Property
{
    /// <summary>A business card of a contact with its picture.</summary>
    [Serializable]
    public class BusinessCardLong
    {
        public BusinessCard BusinessCard { get; set; }

        /// <summary>The picture itself: it goes to the server as a binary file of its own, not with the object.</summary>
        [field: NonSerialized]
        public byte[] PictureStream { get; set; }

        public ChangeType PictureChangeType { get; set; }
    }
}
