using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace PELDEBEX.Utils.Common
{
    /// <summary>Finds a server by name or address and tests its TCP and HTTP ports.</summary>
    public static class ConnectionUtil
    {
        /// <summary>False when the server can't be found or no port answers; alreadyConnected says the TCP port answered.</summary>
        public static bool TryConnect(string server, int tcpPort, int httpPort, out IPAddress serverIp, out bool alreadyConnected, out bool httpConnected)
        {
            alreadyConnected = false;
            httpConnected = false;
            serverIp = null;
            if (string.IsNullOrWhiteSpace(server))
            {
                return false;
            }

            if (!IPAddress.TryParse(server.Trim(), out serverIp))
            {
                try
                {
                    var addresses = Dns.GetHostAddresses(server.Trim());
                    serverIp = addresses.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? addresses.FirstOrDefault();
                }
                catch (SocketException)
                {
                    serverIp = null;
                }

                if (serverIp == null)
                {
                    return false;
                }
            }

            alreadyConnected = tcpPort > 0 && Address.TestConnection(serverIp.ToString(), tcpPort);
            httpConnected = httpPort > 0 && Address.TestConnection(serverIp.ToString(), httpPort);
            return alreadyConnected || httpConnected;
        }
    }
}
