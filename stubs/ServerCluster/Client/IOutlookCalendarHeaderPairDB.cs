// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the pairs of CRM calendar entries and Outlook appointments of a user's Outlook sync.</summary>
    public interface IOutlookCalendarHeaderPairDB : IObjectDB<OutlookCalendarHeaderPair>
    {
        IList<OutlookCalendarHeaderPair> LoadAll(Guid ownerId);

        int Count(Guid ownerId);

        IList<OutlookCalendarHeaderPair> Update(IList<OutlookCalendarHeaderPair> addList, IList<OutlookCalendarHeaderPair> updateList, IList<Guid> deleteList);

        void Delete(Guid id);

        IList<(string folderId, string storeId)> LoadAllDistinctFolderIds(Guid ownerId);

        void UpdateStoreIds(Guid ownerId, IDictionary<string, string> newStoreIdsByOldStoreId);

        void UpdateFolderIds(Guid ownerId, IList<(string entryId, string storeId, string newEntryId, string newStoreId)> changeList);
    }
}
