// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the pairs of CRM contacts and Outlook contacts of a user's Outlook sync.</summary>
    public interface IOutlookContactHeaderPairDB : IObjectDB<OutlookContactHeaderPair>
    {
        IList<OutlookContactHeaderPair> LoadAll(Guid ownerId);

        int Count(Guid ownerId);

        void Delete(Guid id);

        IList<(string folderId, string storeId)> LoadAllDistinctFolderIds(Guid ownerId);

        void UpdateStoreIds(Guid ownerId, IDictionary<string, string> newStoreIdsByOldStoreId);

        (IList<OutlookContactHeaderPair> items, IList<Guid> idsToDelete) SaveOrUpdate(OutlookContactHeaderPair item, bool isInfoFloRemove, bool isExternalRemove);

        void UpdateFolderIds(Guid ownerId, IList<(string entryId, string storeId, string newEntryId, string newStoreId)> changeList);
    }
}
