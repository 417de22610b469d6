// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Search
{
    /// <summary>What a search found.</summary>
    [Serializable]
    public class SearchResponse : IBinaryObjectCount
    {
        public int Count { get; set; }
    }
}
