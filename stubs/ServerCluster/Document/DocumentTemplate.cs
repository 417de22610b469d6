// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>The template file that new documents of one file extension start from.</summary>
    [Serializable]
    public class DocumentTemplate : ObjectBase
    {
        public Guid BinaryFileId { get; set; }
    }
}
