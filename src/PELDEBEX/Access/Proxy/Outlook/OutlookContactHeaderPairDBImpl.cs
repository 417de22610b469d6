/*
 * Gives the client access to contact header pairs on the server through the remote Proxy of the
 * ObjectDBImpl base. LoadAll and LoadAllDistinctFolderIds catch LargeQueryException and rebuild
 * the list through a LargeQueryTransferImpl on the same base URL, using the exception's message.
 * The other members forward directly. On this type bulk Update is refused, while the single-item
 * SaveOrUpdate is forwarded, which is the reverse of the category header pair class.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

public class OutlookContactHeaderPairDBImpl : ObjectDBImpl<PELDEBEX.ServerCluster.Client.IOutlookContactHeaderPairDB, OutlookContactHeaderPair>,
    IOutlookContactHeaderPairDB
{
    /// <summary>
    /// Used only when a list query fails with LargeQueryException. It shares the base URL given to
    /// the constructor.
    /// </summary>
    private readonly LargeQueryTransferImpl _largeQueryTransfer;

    public OutlookContactHeaderPairDBImpl(string baseUrl) : base(baseUrl)
    {
        _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
    }

    #region IOutlookHeaderPairDB member

    public IList<OutlookContactHeaderPair> LoadAll(Guid ownerId)
    {
        try
        {
            return Proxy.LoadAll(ownerId);
        }
        catch (LargeQueryException e)
        {
            // The transfer receives only the exception's Message, and its list is returned in
            // place of the direct result.
            return _largeQueryTransfer.GetList<OutlookContactHeaderPair>(e.Message);
        }
    }

    #endregion IOutlookHeaderPairDB member

    #region IOutlookEntityHeaderPairDB<OutlookContactHeaderPair> member

    public int Count(Guid ownerId)
    {
        return Proxy.Count(ownerId);
    }

    public IList<OutlookContactHeaderPair> Update(IList<OutlookContactHeaderPair> addList, IList<OutlookContactHeaderPair> updateList, IList<Guid> deleteList)
    {
        // Throws NotSupportedException for any input, empty lists included, so no request is sent.
        throw new NotSupportedException();
    }

    public void Delete(Guid id)
    {
        Proxy.Delete(id);
    }

    public IList<(string folderId, string? storeId)> LoadAllDistinctFolderIds(Guid ownerId)
    {
        try
        {
            return Proxy.LoadAllDistinctFolderIds(ownerId);
        }
        catch (LargeQueryException e)
        {
            // Same fallback as LoadAll, yielding (folderId, storeId) tuples whose storeId may be
            // null.
            return _largeQueryTransfer.GetList<(string folderId, string? storeId)>(e.Message);
        }
    }

    public void UpdateStoreIds(Guid ownerId, IDictionary<string, string> newStoreIdsByOldStoreId)
    {
        // The map of old to new store ids goes to the server for ownerId in one call.
        Proxy.UpdateStoreIds(ownerId, newStoreIdsByOldStoreId);
    }

    #endregion IOutlookEntityHeaderPairDB<OutlookContactHeaderPair> member

    #region IOutlookContactHeaderPairDB member

    public (IList<OutlookContactHeaderPair> items, IList<Guid> idsToDelete) SaveOrUpdate(OutlookContactHeaderPair item, bool isInfoFloRemove, bool isExternalRemove)
    {
        // Forwards one item with its two removal flags. The server's reply is a tuple of the
        // resulting items and the ids to delete, returned unchanged.
        return Proxy.SaveOrUpdate(item, isInfoFloRemove, isExternalRemove);
    }

    public void UpdateFolderIds(Guid ownerId, IList<(string entryId, string storeId, string newEntryId, string newStoreId)> changeList)
    {
        // Every tuple of old and new entry and store ids is sent in a single call.
        Proxy.UpdateFolderIds(ownerId, changeList);
    }

    #endregion IOutlookContactHeaderPairDB member
}
