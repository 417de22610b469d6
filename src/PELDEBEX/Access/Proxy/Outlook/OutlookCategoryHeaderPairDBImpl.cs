/*
 * Gives the client access to category header pairs stored on the server, forwarding each call to
 * the remote Proxy from the ObjectDBImpl base. The two list queries, LoadAll and
 * LoadAllDistinctFolderIds, first ask the proxy directly. When the server answers with a
 * LargeQueryException, the exception's message goes to a LargeQueryTransferImpl built on the same
 * base URL, and the list it returns is used instead. Writes go straight to the proxy, and
 * SaveOrUpdate is refused on this type.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

public class OutlookCategoryHeaderPairDBImpl : ObjectDBImpl<PELDEBEX.ServerCluster.Client.IOutlookCategoryHeaderPairDB, OutlookCategoryHeaderPair>,
    IOutlookCategoryHeaderPairDB
{
    /// <summary>
    /// Second route for results the server reports through LargeQueryException. It is created once
    /// per instance, against the same base URL as the proxy.
    /// </summary>
    private readonly LargeQueryTransferImpl _largeQueryTransfer;

    public OutlookCategoryHeaderPairDBImpl(string baseUrl) : base(baseUrl)
    {
        _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
    }

    #region IOutlookCategoryHeaderPairDB member

    public IList<OutlookCategoryHeaderPair> LoadAll(Guid ownerId)
    {
        try
        {
            return Proxy.LoadAll(ownerId);
        }
        catch (LargeQueryException e)
        {
            // The exception's Message is the only argument the transfer gets, and its list
            // replaces the direct answer. Any other exception type is not caught here and reaches
            // the caller.
            return _largeQueryTransfer.GetList<OutlookCategoryHeaderPair>(e.Message);
        }
    }

    #endregion IOutlookCategoryHeaderPairDB member

    #region IOutlookEntityHeaderPairDB<OutlookCategoryHeaderPair> member

    public int Count(Guid ownerId)
    {
        return Proxy.Count(ownerId);
    }

    public IList<OutlookCategoryHeaderPair> Update(IList<OutlookCategoryHeaderPair> addList, IList<OutlookCategoryHeaderPair> updateList, IList<Guid> deleteList)
    {
        // Sends additions, updates and ids to delete in one remote call and returns the list the
        // server sends back.
        return Proxy.Update(addList, updateList, deleteList);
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
            // Same fallback as LoadAll, but the transfer is asked for (folderId, storeId) tuples,
            // where storeId may be null.
            return _largeQueryTransfer.GetList<(string folderId, string? storeId)>(e.Message);
        }
    }

    public void UpdateStoreIds(Guid ownerId, IDictionary<string, string> newStoreIdsByOldStoreId)
    {
        // The dictionary maps each old store id to its new one and goes to the server with ownerId
        // in a single call.
        Proxy.UpdateStoreIds(ownerId, newStoreIdsByOldStoreId);
    }

    #endregion IOutlookEntityHeaderPairDB<OutlookCategoryHeaderPair> member

    #region IOutlookCategoryHeaderPairDB member

    public (IList<OutlookCategoryHeaderPair> items, IList<Guid> idsToDelete) SaveOrUpdate(OutlookCategoryHeaderPair item, bool isInfoFloRemove, bool isExternalRemove)
    {
        // Throws NotSupportedException on every call, so no request reaches the server.
        throw new NotSupportedException();
    }

    public void UpdateFolderIds(Guid ownerId, IList<(string entryId, string storeId, string newEntryId, string newStoreId)> changeList)
    {
        // Each tuple pairs an old entryId and storeId with their new values, and the whole list is
        // sent in one call.
        Proxy.UpdateFolderIds(ownerId, changeList);
    }

    #endregion IOutlookCategoryHeaderPairDB member
}
