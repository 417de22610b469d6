// Stand-in for the Belikov Genuine Channels remoting library (Belikov.GenuineChannels), which no registry serves.
using System;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>Helpers for the sessions kept per remote host.</summary>
    public static class SessionInfo
    {
        /// <summary>The host part of a URL ("tcp://host:port" of "tcp://host:port/Service.rem").</summary>
        public static string GetUrlHead(string url)
        {
            var schemeEnd = url.IndexOf("://", StringComparison.Ordinal);
            var pathStart = schemeEnd < 0 ? -1 : url.IndexOf('/', schemeEnd + 3);
            return pathStart < 0 ? url : url.Substring(0, pathStart);
        }
    }
}
