/*
 * Runs one search request and returns its response, and also carries the IAsyncDB contract.
 */
using PELDEBEX.ServerCluster.Search;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ISearchService : IAsyncDB
    {
        SearchResponse Search(SearchRequest request);
    }
}
