namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.Outlook.SyncHeader;

    /// <summary>
    /// Header pair proxy. Its list queries fall back to a separate transfer when the server refuses
    /// to send a large result in a single reply.
    /// </summary>
    public class OutlookCalendarHeaderPairDBImpl : ObjectDBImpl<ServerCluster.Client.IOutlookCalendarHeaderPairDB,
        OutlookCalendarHeaderPair>, IOutlookCalendarHeaderPairDB
    {
        #region fields

        private LargeQueryTransferImpl largeQueryTransfer;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookCalendarHeaderPairDBImpl" /> class
        /// </summary>
        /// <param name="baseUrl">URL for the service.</param>
        public OutlookCalendarHeaderPairDBImpl(string baseUrl)
            : base(baseUrl)
        {
            // The transfer helper uses the same baseUrl as the proxy.
            this.largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region IOutlookCalendarHeaderPairDB Members

        /// <summary>
        /// Load all available OutlookCalendarHeaderPair metas for specified user.
        /// </summary>
        /// <param name="ownerId">The user ID.</param>
        /// <returns>List of OutlookCalendarHeaderPair metas when loaded successfully.</returns>
        public IList<OutlookCalendarHeaderPair> LoadAll(Guid ownerId)
        {
            try
            {
                // A large result comes back as a LargeQueryException, and its Message is used to
                // fetch the list separately.
                return this.Proxy.LoadAll(ownerId);
            }
            catch (ServerCluster.CustomException.LargeQueryException exception)
            {
                return this.largeQueryTransfer.GetList<OutlookCalendarHeaderPair>(exception.Message);
            }
        }

        /// <summary>
        /// Get count of all available OutlookCalendarHeaderPair metas for specified user.
        /// </summary>
        /// <param name="ownerId">The user ID.</param>
        /// <returns>Count when successful.</returns>
        public int Count(Guid ownerId)
        {
            return this.Proxy.Count(ownerId);
        }

        /// <summary>
        /// Update OutlookCalendarHeaderPairs in bulk.
        /// </summary>
        /// <param name="addList">List to add. Null if none.</param>
        /// <param name="updateList">List to update. Null if none.</param>
        /// <param name="deleteList">List to delete. Null if none.</param>
        /// <returns>Updated list if successful.</returns>
        public IList<OutlookCalendarHeaderPair> Update(IList<OutlookCalendarHeaderPair> addList, 
            IList<OutlookCalendarHeaderPair> updateList, IList<Guid> deleteList)
        {
            // Any of the three lists may be null to mean that there is nothing of that kind.
            return this.Proxy.Update(addList, updateList, deleteList);
        }

        /// <summary>
        /// Delete an OutlookCalendarHeaderPair.
        /// </summary>
        /// <param name="id">The OutlookCalendarHeaderPair id.</param>
        public void Delete(Guid id)
        {
            this.Proxy.Delete(id);
        }
        
        public IList<ValueTuple<string, string>> LoadAllDistinctFolderIds(Guid ownerId)
        {
            try
            {
                return this.Proxy.LoadAllDistinctFolderIds(ownerId);
            }
            catch (ServerCluster.CustomException.LargeQueryException exception)
            {
                // This uses the same large-result fallback as LoadAll.
                return this.largeQueryTransfer.GetList<ValueTuple<string, string>>(exception.Message);
            }
        }

        public void UpdateStoreIds(Guid ownerId, IDictionary<string, string> newStoreIdsByOldStoreId)
        {
            // The dictionary maps each old store id to its replacement for this owner.
            this.Proxy.UpdateStoreIds(ownerId, newStoreIdsByOldStoreId);
        }
        
        public (IList<OutlookCalendarHeaderPair> items, IList<Guid> idsToDelete) SaveOrUpdate(OutlookCalendarHeaderPair item, bool isInfoFloRemove, bool isExternalRemove)
        {
            // This overload always throws on the client; the single-argument SaveOrUpdate
            // inherited from ObjectDBImpl is unaffected.
            throw new NotSupportedException();
        }
        
        public void UpdateFolderIds(Guid ownerId, IList<ValueTuple<string, string, string, string>> changeList)
        {
            this.Proxy.UpdateFolderIds(ownerId, changeList);
        }
        #endregion
    }
}
