// Stand-in for the Belikov Genuine Channels remoting library (Belikov.GenuineChannels), which no registry serves.
namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>A remote host, known by its URL (scheme, address and port).</summary>
    public class HostInformation
    {
        public HostInformation(string url)
        {
            Url = url;
        }

        public string Url { get; }

        public override string ToString() => Url;
    }
}
