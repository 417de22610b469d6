// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Scan
{
    /// <summary>A scanned file sent from one contact to another.</summary>
    [Serializable]
    public class Scan : ObjectBase
    {
        public Guid BinaryFileId { get; set; }

        public string FileName { get; set; }
    }
}
