// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>A document: a file kept in versions, filed in folders.</summary>
    [Serializable]
    public class Document : ObjectBase
    {
        public string Name { get; set; }

        public long Size { get; set; }

        public Guid LatestVersionId { get; set; }
    }
}
