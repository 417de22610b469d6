using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IRelationDB
    {
        /// <summary>
        /// Save and Delete act on one entity and one ItemType per call, with any number of item
        /// ids.
        /// </summary>
        void Save(Entity entity, ItemType itemType, IList<Guid> itemIds);

        /// Move items with its type from source to destination entity.
        void Move(Entity srcEntity, Entity destEntity, ItemType itemType, IList<Guid> itemIds);

        void Delete(Entity entity, ItemType itemType, IList<Guid> itemIds);
    }
}
