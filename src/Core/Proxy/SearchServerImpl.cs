/*
 * Runs searches on a remote search service as asynchronous requests. Search starts a request with
 * BeginSearch and hands its id and EndSearch to _asyncUtils, which is built with this instance as
 * its IAsyncDB. EndSearch falls back to _largeQueryTransferImpl when the result is too large to
 * return directly. Cancel and GetProgress forward the request id to the service, and EndRequest is
 * not supported.
 */
using System;
using System.Threading;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Search;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class SearchServerImpl : ISearchService, IAsyncDB
    {
        private readonly IAsyncUtils _asyncUtils;
        private readonly ServerCluster.Search.ISearchService _searchService;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;

        #region General

        public SearchServerImpl(string baseUrl)
        {
            // AsyncUtils receives this object, so its request handling can use this class's
            // IAsyncDB members.
            _asyncUtils = new AsyncUtils(this);
            _searchService = (ServerCluster.Search.ISearchService)Activator.GetObject(typeof(ServerCluster.Search.ISearchService), baseUrl + StringResources.Get(13378));
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region ISearchService Members

        public SearchResponse Search(SearchRequest request)
        {
            // With CancellationToken.None, a caller of Search has no token to cancel through;
            // Cancel with a request id is the only way.
            var cancellationToken = System.Threading.CancellationToken.None;
            var requestId = _searchService.BeginSearch(request);
            return _asyncUtils.RunRequest<SearchResponse>(requestId, EndSearch, null, cancellationToken);
        }

        private SearchResponse EndSearch(Guid requestId)
        {
            try
            {
                return _searchService.EndSearch(requestId);
            }
            catch (LargeQueryException ex)
            {
                // Gives the same SearchResponse type whichever path answered.
                return _largeQueryTransferImpl.GetObject<SearchResponse>(ex.Message);
            }
        }
        #endregion

        #region ISearchService Members

        public void Cancel(Guid requestId)
        {
            _searchService.Cancel(requestId);
        }

        public AsyncRequestProgress GetProgress(Guid requestId)
        {
            return _searchService.GetProgress(requestId);
        }
        #endregion

        #region IAsyncDB Members
        public void EndRequest(Guid requestId)
        {
            // Always throws; search results are collected through EndSearch instead.
            throw new NotSupportedException();
        }
        #endregion

    }
}
