// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service that links items to entities.</summary>
    public interface IRelationDB
    {
        void Save(Object.Entity entity, ItemType itemType, IList<Guid> itemIds);

        void Move(Object.Entity srcEntity, Object.Entity destEntity, ItemType itemType, IList<Guid> itemIds);

        void Delete(Object.Entity entity, ItemType itemType, IList<Guid> itemIds);
    }
}
