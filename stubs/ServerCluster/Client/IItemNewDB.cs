// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the marks of new items.</summary>
    public interface IItemNewDB
    {
        ItemNew Read(Guid itemId, ItemType itemType, Guid userId, ItemDirection direction);

        void Update(ItemNew itemNew);

        Guid Insert(ItemNew itemNew);

        IList<ItemNew> LoadAll(Guid id, ItemType itemType, DateTime timestamp, bool isRemoved);

        IList<ItemNew> LoadAll(Guid userId, Guid itemId, ItemType itemType);
    }
}
