// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.IO;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
    /// <summary>An e-mail sender or recipient of a user's e-mails.</summary>
    [Serializable]
    public class EmailUser : ObjectBase, ICustomBinarySerializable
    {
        public void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
        }

        public void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
        }
    }
}
