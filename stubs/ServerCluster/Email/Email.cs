// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.IO;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
    /// <summary>An e-mail; its message and its preview are kept as binary files.</summary>
    [Serializable]
    public class Email : ObjectBase, ICustomBinarySerializable
    {
        public Guid BinaryFileId { get; set; }

        public Guid PreviewFileId { get; set; }

        public void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(BinaryFileId.ToByteArray());
            writer.Write(PreviewFileId.ToByteArray());
        }

        public void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            BinaryFileId = new Guid(reader.ReadBytes(16));
            PreviewFileId = new Guid(reader.ReadBytes(16));
        }
    }
}
