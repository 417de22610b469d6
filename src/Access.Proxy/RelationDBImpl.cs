/*
 * Saves, deletes and moves relations between an Entity and items of one ItemType, identified by a
 * list of Guids. All calls go through a remote IRelationDB proxy made from baseUrl. Each method is
 * a single remote call.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.Object;

    public class RelationDBImpl : IRelationDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IRelationDB _relationDB;

        public RelationDBImpl(string baseUrl)
        {
            AdditionInitializer.InitializeAll();

            var url = string.Concat(baseUrl, "IRelationDB");
            _relationDB = (PELDEBEX.ServerCluster.Client.IRelationDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IRelationDB), url);
        }

        /// <summary>
        /// Removes the relations between entity and the listed items of itemType.
        /// </summary>
        public void Delete(Entity entity, ItemType itemType, IList<Guid> itemIds)
        {
            _relationDB.Delete(entity, itemType, itemIds);
        }

        public void Save(Entity entity, ItemType itemType, IList<Guid> itemIds)
        {
            _relationDB.Save(entity, itemType, itemIds);
        }

        /// <summary>
        /// Moves the listed items of itemType from srcEntity to destEntity in one server call.
        /// </summary>
        public void Move(Entity srcEntity, Entity destEntity, ItemType itemType, IList<Guid> itemIds)
        {
            _relationDB.Move(srcEntity, destEntity, itemType, itemIds);
        }
    }
}
