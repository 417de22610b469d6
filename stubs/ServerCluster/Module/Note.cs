// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A note: the CRM entity; its HTML body is kept as an MHT binary file.</summary>
    [Serializable]
    public class Note : EntityBase
    {
        public Guid BinaryFileId { get; set; }

        public string OriginalHtml { get; set; }

        public string NewHtml { get; set; }
    }
}
