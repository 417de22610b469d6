// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the links between items and entities.</summary>
    public interface IItemRelationDB
    {
        IList<ItemRelation> ListAll(ItemType itemType, Guid itemId);

        IList<ItemRelation> ListAll(Guid userId, ItemType itemType, Guid itemId);

        IList<ItemRelation> ListAllShared(Guid userId, ItemType itemType, Guid itemId);

        bool Contains(EntityType entityType, Guid entityId, ItemType itemType, Guid itemId, ItemDirection direction);

        void Insert(ItemRelation relation);

        void Move(ItemRelation newRelation, Object.Entity origEntity);

        void Delete(EntityType leftType, Guid leftId, ItemType rightType, Guid rightId);

        void Delete(IList<ItemRelation> relations);
    }
}
