// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's audio-visual service.</summary>
    public interface IAudioVisualServerDB
    {
        AudioVisualConfiguration GetAudioVisualConfiguration();
    }
}
