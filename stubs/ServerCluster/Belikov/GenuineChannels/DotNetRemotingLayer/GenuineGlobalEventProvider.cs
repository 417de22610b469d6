// Stand-in for the Belikov Genuine Channels remoting library (Belikov.GenuineChannels), which no registry serves.
using System;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>Raises the connection events of every channel that uses the Genuine client sink.</summary>
    public static class GenuineGlobalEventProvider
    {
        public static event EventHandler<GenuineEventArgs> GenuineChannelsGlobalEvent;

        internal static void Fire(GenuineEventArgs e)
        {
            GenuineChannelsGlobalEvent?.Invoke(null, e);
        }
    }
}
