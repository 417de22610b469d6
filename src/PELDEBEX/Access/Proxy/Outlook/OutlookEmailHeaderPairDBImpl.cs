/*
 * Gives the client access to email header pairs on the server. LoadAll does not fetch everything
 * in one request. It pages through results filtered by owner, merging them by Id until the server
 * returns an empty page, and logs progress per page. Each paged request, like the other list
 * queries, falls back to a LargeQueryTransferImpl when the server throws LargeQueryException,
 * passing it the exception's message. The remaining members forward directly to the remote Proxy
 * of the ObjectDBImpl base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.Logging;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy;

public class OutlookEmailHeaderPairDBImpl : ObjectDBImpl<PELDEBEX.ServerCluster.Client.IOutlookEmailHeaderPairDB, OutlookEmailHeaderPair>,
    IOutlookEmailHeaderPairDB
{
    /// <summary>
    /// Logger created for this type in the constructor and used by LoadAll to report progress per
    /// page.
    /// </summary>
    private readonly ILogger _logger;
    private readonly LargeQueryTransferImpl _largeQueryTransfer;

    public OutlookEmailHeaderPairDBImpl(string baseUrl) : base(baseUrl)
    {
        // GetCurrentMethod is this constructor, so DeclaringType is OutlookEmailHeaderPairDBImpl
        // and the logger is named after it.
        _logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
    }

    #region IOutlookEmailHeaderPairDB member

    public IList<OutlookEmailHeaderPair> LoadAll(Guid ownerId)
    {
        // Keyed by header Id, so a header returned on more than one page is kept once, with the
        // copy from the later page winning.
        IDictionary<Guid, OutlookEmailHeaderPair> pairsByIds = new Dictionary<Guid, OutlookEmailHeaderPair>();
        // Each request asks for up to 20000 headers, and page numbers start at 1. For example,
        // 45000 headers come back as pages of 20000, 20000 and 5000, then page 4 is empty and ends
        // the loop after four requests.
        var pageSize = 20000;
        var pageNumber = 1;
        // The loop ends only on an empty page. A short page does not stop it, so one extra request
        // is always made.
        while (true)
        {
            // Logged before each request with the number of distinct headers collected so far and
            // the page about to be fetched.
            _logger.LogInformation(StringResources.Get(12420), pairsByIds.Count, pageNumber);
            // One filter, on a field whose name comes from a resource string, requires equality
            // with ownerId in string form. The sorter list is empty.
            var pageSortFilter = new PageSortFilter(new List<Filter> {new(StringResources.Get(12582), ownerId.ToString(), FilterOperation.Equal)}, new List<Sorter>(), pageSize, pageNumber);
            var response = GetAll(pageSortFilter);
            // The empty page is the only exit, so an owner with no headers costs one request and
            // returns an empty list.
            if (response.Data.Count == 0)
            {
                break;
            }

            foreach (var header in response.Data)
            {
                pairsByIds[header.Id] = header;
            }

            _logger.LogInformation(StringResources.Get(12600), pairsByIds.Count, pageNumber);
            pageNumber++;
        }

        // The order of the result follows the dictionary's values, not necessarily the order of
        // the server's pages.
        return pairsByIds.Values.ToList();
    }

    /// <summary>
    /// Fetches one page. If the server throws LargeQueryException, the transfer rebuilds the whole
    /// ListResponse object from the exception's message instead of a plain list.
    /// </summary>
    private ListResponse<OutlookEmailHeaderPair> GetAll(PageSortFilter pageSortFilter)
    {
        try
        {
            return Proxy.LoadAll(pageSortFilter);
        }
        catch (LargeQueryException e)
        {
            return _largeQueryTransfer.GetObject<ListResponse<OutlookEmailHeaderPair>>(e.Message);
        }
    }


    /// <summary>
    /// Direct remote query, falling back to the large-query transfer with the exception's message
    /// when the result is too large to return directly.
    /// </summary>
    public IList<OutlookEmailHeaderPair> LoadAllSuccessHeaderPairs(Guid ownerId)
    {
        try
        {
            return Proxy.LoadAllSuccessHeaderPairs(ownerId);
        }
        catch (LargeQueryException e)
        {
            return _largeQueryTransfer.GetList<OutlookEmailHeaderPair>(e.Message);
        }
    }

    /// <summary>
    /// Same direct-then-transfer pattern as LoadAllSuccessHeaderPairs, for the other subset the
    /// server selects.
    /// </summary>
    public IList<OutlookEmailHeaderPair> LoadAllUnSuccessWithInfoFloIdHeaderPairs(Guid ownerId)
    {
        try
        {
            return Proxy.LoadAllUnSuccessWithInfoFloIdHeaderPairs(ownerId);
        }
        catch (LargeQueryException e)
        {
            return _largeQueryTransfer.GetList<OutlookEmailHeaderPair>(e.Message);
        }
    }

    #endregion IOutlookEmailHeaderPairDB member

    #region IOutlookEntityHeaderPairDB<OutlookEmailHeaderPair> member

    public int Count(Guid ownerId)
    {
        return Proxy.Count(ownerId);
    }

    public IList<OutlookEmailHeaderPair> Update(IList<OutlookEmailHeaderPair> addList, IList<OutlookEmailHeaderPair> updateList, IList<Guid> deleteList)
    {
        // Additions, updates and ids to delete go to the server in one call, and its returned list
        // is passed back.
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
            // On LargeQueryException the transfer yields (folderId, storeId) tuples, where storeId
            // may be null.
            return _largeQueryTransfer.GetList<(string folderId, string? storeId)>(e.Message);
        }
    }

    public void UpdateStoreIds(Guid ownerId, IDictionary<string, string> newStoreIdsByOldStoreId)
    {
        Proxy.UpdateStoreIds(ownerId, newStoreIdsByOldStoreId);
    }

    #endregion IOutlookEntityHeaderPairDB<OutlookEmailHeaderPair> member

    #region IOutlookEmailHeaderPairDB member

    public (IList<OutlookEmailHeaderPair> items, IList<Guid> idsToDelete) SaveOrUpdate(OutlookEmailHeaderPair item, bool isInfoFloRemove, bool isExternalRemove)
    {
        // Returns the server's tuple of resulting items and ids to delete unchanged.
        return Proxy.SaveOrUpdate(item, isInfoFloRemove, isExternalRemove);
    }

    public void UpdateFolderIds(Guid ownerId, IList<(string entryId, string storeId, string newEntryId, string newStoreId)> changeList)
    {
        Proxy.UpdateFolderIds(ownerId, changeList);
    }

    #endregion IOutlookEmailHeaderPairDB member
}
