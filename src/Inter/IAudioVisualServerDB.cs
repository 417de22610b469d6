/*
 * Contract that fetches the audio-visual configuration object in a single call.
 */
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy;

public interface IAudioVisualServerDB
{
	AudioVisualConfiguration GetAudioVisualConfiguration();
}
