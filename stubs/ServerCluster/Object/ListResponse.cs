// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>One page of a list and the total count of the whole list.</summary>
    [Serializable]
    public class ListResponse<T> : IBinaryObjectCount
    {
        public ListResponse()
        {
        }

        public ListResponse(IList<T> data, int total)
        {
            Data = data;
            Total = total;
        }

        public IList<T> Data { get; set; } = new List<T>();

        public int Total { get; set; }

        public int Count => Data?.Count ?? 0;
    }
}
