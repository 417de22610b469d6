// Stand-in for the Belikov Genuine Channels remoting library (Belikov.GenuineChannels), which no registry serves.
using System.Runtime.Remoting.Channels;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>
    /// Puts the Genuine client sink in front of a client channel's formatter, e.g.
    /// <c>new TcpClientChannel(properties, new GenuineClientChannelSinkProvider())</c>, so that its connection events fire.
    /// </summary>
    public class GenuineClientChannelSinkProvider : IClientChannelSinkProvider
    {
        public GenuineClientChannelSinkProvider()
        {
            Next = new BinaryClientFormatterSinkProvider();
        }

        public IClientChannelSinkProvider Next { get; set; }

        public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
        {
            return new GenuineClientChannelSink(Next.CreateSink(channel, url, remoteChannelData), url);
        }
    }
}
