// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Sync.WordPress
{
    /// <summary>The configuration of the WordPress synchronisation.</summary>
    [Serializable]
    public class WordPressConfig
    {
    }
}
