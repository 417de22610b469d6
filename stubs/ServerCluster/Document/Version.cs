// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>One version of a document and its binary file.</summary>
    [Serializable]
    public class Version : ObjectBase
    {
        public DateTime CreatedOn { get; set; }

        public Guid BinaryFileId { get; set; }
    }
}
