using PELDEBEX.ServerCluster.Sync.WordPress;

namespace PELDEBEX.Client.Global
{
    /// <summary>The WordPress configuration that the client read from the server at log-in.</summary>
    public static class WordPressGlobal
    {
        public static WordPressConfig WordPressConfig { get; set; }
    }
}
