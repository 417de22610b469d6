// Stand-in for the Belikov Genuine Channels remoting library (Belikov.GenuineChannels), which no registry serves.
using System;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>A connection event: its type, the remote host and the exception that caused it, if any.</summary>
    public class GenuineEventArgs : EventArgs
    {
        public GenuineEventArgs(GenuineEventType eventType, HostInformation hostInformation, Exception sourceException)
        {
            EventType = eventType;
            HostInformation = hostInformation;
            SourceException = sourceException;
        }

        public GenuineEventType EventType { get; }

        public HostInformation HostInformation { get; }

        public Exception SourceException { get; }
    }
}
