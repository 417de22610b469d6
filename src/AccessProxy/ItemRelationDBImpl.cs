/*
 * Client proxy for item relations, which link entities and items, over .NET Remoting. The three
 * list queries fall back to LargeQueryTransferImpl when the server throws LargeQueryException. In
 * that case the message names a result file, which is downloaded and read through GetCustomList,
 * the custom binary format for ItemRelation rather than the general deserializer. Contains,
 * Insert, Move and both Delete overloads forward directly to the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using database = PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using System.Runtime.Remoting.Channels;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ItemRelationDBImpl : IItemRelationDB
    {
        #region Constructors

        public ItemRelationDBImpl(string baseUrl)
        {
            var remotingUrl = baseUrl + "ls/IItemRelationDB";
            fDatabase = (database.IItemRelationDB)Activator.GetObject(typeof(database.IItemRelationDB), remotingUrl);
            // The transfer helper shares the base URL, so result files come from the same server.
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lists relations for one item.
        /// </summary>
        public IList<ItemRelation> ListAll(ItemType itemType, Guid itemId)
        {
            try
            {
                return fDatabase.ListAll(itemType, itemId);
            }
            catch (LargeQueryException lqe)
            {
                // GetCustomList requires ItemRelation to implement ICustomBinarySerializable.
                return _largeQueryTransfer.GetCustomList<ItemRelation>(lqe.Message);
            }
        }

        /// <summary>
        /// Adds a user id to the item key.
        /// </summary>
        public IList<ItemRelation> ListAll(Guid userId, ItemType itemType, Guid itemId)
        {
            try
            {
                return fDatabase.ListAll(userId, itemType, itemId);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<ItemRelation>(lqe.Message);
            }
        }

        /// <summary>
        /// Same arguments as the user overload above, but calls the server's shared-relations
        /// query.
        /// </summary>
        public IList<ItemRelation> ListAllShared(Guid userId, ItemType itemType, Guid itemId)
        {
            try
            {
                return fDatabase.ListAllShared(userId, itemType, itemId);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<ItemRelation>(lqe.Message);
            }
        }

        /// <summary>
        /// Checks for one relation identified by entity type and id, item type and id, and
        /// direction.
        /// </summary>
        public bool Contains(EntityType entityType, Guid entityId, ItemType itemType, Guid itemId, ItemDirection direction)
        {
            return fDatabase.Contains(entityType, entityId, itemType, itemId, direction);
        }

        public void Insert(ItemRelation relation)
        {
            fDatabase.Insert(relation);
        }

        /// <summary>
        /// Passes the new relation together with the entity it is leaving, so the server knows both
        /// ends of the move.
        /// </summary>
        public void Move(ItemRelation newRelation, Entity origEntity)
        {
            fDatabase.Move(newRelation, origEntity);
        }

        public void Delete(EntityType leftType, Guid leftId, ItemType rightType, Guid rightId)
        {
            fDatabase.Delete(leftType, leftId, rightType, rightId);
        }

        /// <summary>
        /// The whole list is sent in one remote call.
        /// </summary>
        public void Delete(IList<ItemRelation> relations)
        {
            fDatabase.Delete(relations);
        }

        #endregion

        #region Private Variables

        private readonly database.IItemRelationDB fDatabase;
        private readonly LargeQueryTransferImpl _largeQueryTransfer = null;
        #endregion
    }
}
