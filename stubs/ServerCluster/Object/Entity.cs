// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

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
    public class Entity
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
    }
}
