// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>An MS Word template with its local file.</summary>
    [Serializable]
    public class MSWordTemplateLong
    {
        public MSWordTemplate Template { get; set; }

        public string TempLoc { get; set; }
    }
}
