// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>A document with the binary file of the version read and its local copy.</summary>
    [Serializable]
    public class DocumentLong
    {
        public Document Document { get; set; }

        public Guid BinaryFileId { get; set; }

        public string TempLoc { get; set; }
    }
}
