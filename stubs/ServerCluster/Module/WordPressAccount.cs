// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Sync.WordPress;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A WordPress account.</summary>
    [Serializable]
    public class WordPressAccount : AccountBase
    {
        public WordPressConfig Config { get; set; }
    }
}
