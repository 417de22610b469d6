// Stand-in for the Belikov Genuine Channels remoting library (Belikov.GenuineChannels), which no registry serves.
namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>What happened to a connection.</summary>
    public enum GenuineEventType
    {
        ConnectionEstablished,
        IncomingConnectionBroken,
        OutgoingConnectionBroken,
    }
}
