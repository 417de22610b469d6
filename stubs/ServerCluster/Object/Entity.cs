// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.IO;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Object
{
    public enum EntityType
    {
        None = 0,
        Contact,
        Company,
        User,
        Account,
        Task,
        Project,
        Opportunity,
        Calendar,
        Email,
        Note,
        Document,
    }

    /// <summary>Points at one entity: its type and its Id.</summary>
    [Serializable]
    public class Entity : ICustomBinarySerializable
    {
        public Entity()
        {
        }

        public Entity(EntityType entityType, Guid id)
        {
            EntityType = entityType;
            Id = id;
        }

        public EntityType EntityType { get; set; }

        public Guid Id { get; set; }

        public void Serialize(BinaryWriter writer)
        {
            writer.Write((int)EntityType);
            writer.Write(Id.ToByteArray());
        }

        public void Deserialize(BinaryReader reader)
        {
            EntityType = (EntityType)reader.ReadInt32();
            Id = new Guid(reader.ReadBytes(16));
        }
    }
}
