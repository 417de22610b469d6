// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Search
{
    /// <summary>The server's search, run as an asynchronous request.</summary>
    public interface ISearchService
    {
        Guid BeginSearch(SearchRequest request);

        SearchResponse EndSearch(Guid requestId);

        void Cancel(Guid requestId);

        AsyncRequestProgress GetProgress(Guid requestId);
    }
}
