// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the pairs of CRM categories and Outlook categories of a user's Outlook sync.</summary>
    public interface IOutlookCategoryHeaderPairDB : IObjectDB<OutlookCategoryHeaderPair>
    {
        IList<OutlookCategoryHeaderPair> LoadAll(Guid ownerId);

        int Count(Guid ownerId);

        IList<OutlookCategoryHeaderPair> Update(IList<OutlookCategoryHeaderPair> addList, IList<OutlookCategoryHeaderPair> updateList, IList<Guid> deleteList);

        void Delete(Guid id);

        IList<(string folderId, string storeId)> LoadAllDistinctFolderIds(Guid ownerId);

        void UpdateStoreIds(Guid ownerId, IDictionary<string, string> newStoreIdsByOldStoreId);

        void UpdateFolderIds(Guid ownerId, IList<(string entryId, string storeId, string newEntryId, string newStoreId)> changeList);
    }
}
