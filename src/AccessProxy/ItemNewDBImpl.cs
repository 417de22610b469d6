/*
 * Thin .NET Remoting proxy for per-user item records of type ItemNew. Every method forwards its
 * arguments to the remote service unchanged and returns its result. There is no large-query
 * fallback here, so both LoadAll overloads rely on the server returning the list inline. Any
 * server exception propagates to the caller.
 */
using System;
using System.Collections.Generic;
using database = PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ItemNewDBImpl: IItemNewDB
    {
        #region Constructors

        public ItemNewDBImpl(string baseUrl)
        {
            var remotingUrl = baseUrl + "ls/IItemNewDB";
            // Only a proxy is built here; the remote service is first reached on a method call.
            fDatabase = (database.IItemNewDB)Activator.GetObject(typeof(database.IItemNewDB), remotingUrl);
        }

        #endregion

        #region Public Methods
        public ItemNew Read(Guid itemId, ItemType itemType, Guid userId, ItemDirection direction)
        {
            return fDatabase.Read(itemId, itemType, userId, direction);
        }

        public void Update(ItemNew itemNew)
        {
            fDatabase.Update(itemNew);
        }

        /// <summary>
        /// Returns the Guid the server assigns to the inserted record.
        /// </summary>
        public Guid Insert(ItemNew itemNew)
        {
            return fDatabase.Insert(itemNew);
        }

        /// <summary>
        /// Filters by id, item type, timestamp and removed flag, all passed unchanged to the
        /// server.
        /// </summary>
        public IList<ItemNew> LoadAll(Guid id, ItemType itemType, DateTime timestamp, bool isRemoved)
        {
            return fDatabase.LoadAll(id, itemType, timestamp, isRemoved);
        }

        public IList<ItemNew> LoadAll(Guid userId, Guid itemId, ItemType itemType)
        {
            return fDatabase.LoadAll(userId, itemId, itemType);
        }

        #endregion

        #region Private Variables

        private readonly database.IItemNewDB fDatabase;
        #endregion
    }
}
