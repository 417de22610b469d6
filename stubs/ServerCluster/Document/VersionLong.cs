// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>A document version with its local copy.</summary>
    [Serializable]
    public class VersionLong
    {
        public Version Version { get; set; }

        public string TempLoc { get; set; }
    }
}
