// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Scan
{
    /// <summary>A scan with the local file to upload.</summary>
    [Serializable]
    public class ScanLong
    {
        public Scan Scan { get; set; }

        public string TempLoc { get; set; }
    }
}
