using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// All reads are scoped to one owner id. Writes run through either the batch Update or the
    /// per-item SaveOrUpdate.
    /// </summary>
    public interface IOutlookEntityHeaderPairDB<TObject> : IObjectDB<TObject>
        where TObject : IObjectBase
    {
        /// <summary>
        /// Returns every pair for the owner.
        /// </summary>
        IList<TObject> LoadAll(Guid ownerId);

        /// <summary>
        /// Returns the number of pairs for the owner.
        /// </summary>
        int Count(Guid ownerId);


        /// <summary>
        /// Update
        /// </summary>
        /// <param name="addList"></param>
        /// <param name="updateList"></param>
        /// <param name="deleteList"></param>
        /// <returns></returns>
        IList<TObject> Update(IList<TObject> addList, IList<TObject> updateList, IList<Guid> deleteList);

        /// <summary>
        /// Deletes a single pair by id; the batch form is Update's deleteList.
        /// </summary>
        void Delete(Guid id);


        /// <summary>
        /// Load distinct folder id and store id list of an user.
        /// ValueTuple is FolderStoreIdPair.
        /// </summary>
        /// <param name="ownerId"></param>
        /// <returns></returns>
        IList<(string folderId, string storeId)> LoadAllDistinctFolderIds(Guid ownerId);


        /// <summary>
        /// The dictionary key is the old store id and the value is the new one; reversing them maps
        /// ids the wrong way.
        /// </summary>
        void UpdateStoreIds(Guid ownerId, IDictionary<string, string> newStoreIdsByOldStoreId);

        /// <summary>
        /// SaveOrUpdate
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isInfoFloRemove"></param>
        /// <param name="isExternalRemove"></param>
        /// <returns></returns>
        (IList<TObject> items, IList<Guid> idsToDelete) SaveOrUpdate(TObject item, bool isInfoFloRemove, bool isExternalRemove);

        /// <summary>
        /// UpdateFolderIds
        /// </summary>
        void UpdateFolderIds(Guid outlookAccountUserId, IList<(string entryId, string storeId, string newEntryId, string newStoreId)> changeList);
    }
}
