// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.IO;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Calendar
{
    public enum RecurrenceType
    {
        RecurrenceMaster = 1,
    }

    /// <summary>A calendar entry; its body is kept as a binary file.</summary>
    [Serializable]
    public class Calendar : ObjectBase, ICustomBinarySerializable
    {
        public Guid BodyBinaryFileId { get; set; }

        public RecurrenceType RecurrenceType { get; set; }

        public void Serialize(BinaryWriter writer)
        {
            writer.Write(Id.ToByteArray());
            writer.Write(BodyBinaryFileId.ToByteArray());
            writer.Write((int)RecurrenceType);
        }

        public void Deserialize(BinaryReader reader)
        {
            Id = new Guid(reader.ReadBytes(16));
            BodyBinaryFileId = new Guid(reader.ReadBytes(16));
            RecurrenceType = (RecurrenceType)reader.ReadInt32();
        }
    }
}
