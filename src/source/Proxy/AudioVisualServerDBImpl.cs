/*
 * Binds a remoting proxy for audioVisual.rem under the base URL. Its one request returns the
 * server's AudioVisualConfiguration without change.
 */
using System;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class AudioVisualServerDBImpl: IAudioVisualServerDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IAudioVisualServerDB _audioVisualDb;
        
        public AudioVisualServerDBImpl(string baseUrl)
        {
            _audioVisualDb = (PELDEBEX.ServerCluster.Client.IAudioVisualServerDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IAudioVisualServerDB), baseUrl + @"proxy/tcp/audioVisual.rem");
        }
        /// <summary>
        /// Each call is a remote round trip; nothing is cached on the client.
        /// </summary>
        public AudioVisualConfiguration GetAudioVisualConfiguration()
        {
            return _audioVisualDb.GetAudioVisualConfiguration();
        }
    }
}
