// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the pairs of CRM e-mails and Outlook e-mails of a user's Outlook sync.</summary>
    public interface IOutlookEmailHeaderPairDB : IObjectDB<OutlookEmailHeaderPair>
    {
        ListResponse<OutlookEmailHeaderPair> LoadAll(PageSortFilter pageSortFilter);

        IList<OutlookEmailHeaderPair> LoadAllSuccessHeaderPairs(Guid ownerId);

        IList<OutlookEmailHeaderPair> LoadAllUnSuccessWithInfoFloIdHeaderPairs(Guid ownerId);

        int Count(Guid ownerId);

        IList<OutlookEmailHeaderPair> Update(IList<OutlookEmailHeaderPair> addList, IList<OutlookEmailHeaderPair> updateList, IList<Guid> deleteList);

        void Delete(Guid id);

        IList<(string folderId, string storeId)> LoadAllDistinctFolderIds(Guid ownerId);

        void UpdateStoreIds(Guid ownerId, IDictionary<string, string> newStoreIdsByOldStoreId);

        (IList<OutlookEmailHeaderPair> items, IList<Guid> idsToDelete) SaveOrUpdate(OutlookEmailHeaderPair item, bool isInfoFloRemove, bool isExternalRemove);

        void UpdateFolderIds(Guid ownerId, IList<(string entryId, string storeId, string newEntryId, string newStoreId)> changeList);
    }
}
