// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.Utils.Common
{
    /// <summary>How far the server has got with one asynchronous request.</summary>
    [Serializable]
    public class AsyncRequestProgress
    {
        public int Percentage { get; set; }

        public string Message { get; set; }

        public bool IsCompleted { get; set; }
    }
}
