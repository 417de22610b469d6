// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Search
{
    /// <summary>What to search for.</summary>
    [Serializable]
    public class SearchRequest
    {
    }
}
