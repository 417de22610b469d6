// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>The server's audio-visual (phone) configuration.</summary>
    [Serializable]
    public class AudioVisualConfiguration
    {
        public string CurrentCountryCode { get; set; }
    }
}
