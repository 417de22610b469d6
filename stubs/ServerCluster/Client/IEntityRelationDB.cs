// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the links between entities.</summary>
    public interface IEntityRelationDB
    {
        IList<EntityRelation> ReadAllBusinessRelations(Guid id);

        IList<Guid> ListAllIds(EntityType leftType, Guid leftId, EntityType rightType, EntityRelationType type);

        IList<Object.Entity> ListAllEntities(EntityType leftType, Guid leftId, EntityRelationType type);

        IList<EntityRelation> ListAllRelations(EntityType leftType, EntityType rightType, EntityRelationType type);

        IList<EntityRelation> ListAllRelations(EntityType leftType, Guid leftId, EntityType rightType, EntityRelationType type);

        void Insert(EntityRelation er);

        void Delete(EntityType leftType, Guid leftId, EntityType rightType, Guid rightId, EntityRelationType type);

        void MoveLinkParticipant(EntityRelation oldRelation, EntityRelation newRelation);
    }
}
