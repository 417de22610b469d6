// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>What a new version of a document is: its document, name, label, comment and uploaded binary file.</summary>
    [Serializable]
    public class VersionRequest
    {
        public Guid DocumentId { get; set; }

        public string DocumentName { get; set; }

        public string VersionLabel { get; set; }

        public Guid CommentId { get; set; }

        public Guid BinaryFileId { get; set; }
    }
}
