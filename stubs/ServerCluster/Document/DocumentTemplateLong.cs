// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>A document template with its local copy.</summary>
    [Serializable]
    public class DocumentTemplateLong
    {
        public DocumentTemplate DocumentTemplate { get; set; }

        public string TempLoc { get; set; }
    }
}
