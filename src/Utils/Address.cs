/*
 * Finds this machine's IPv4 address and checks within three seconds whether a TCP port accepts a
 * connection; ConnectionUtil.TryConnect tests each of its ports this way.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace PELDEBEX.Utils.Common
{
    /// <summary>The local address, and whether a server's port answers.</summary>
    public static class Address
    {
        private static readonly TimeSpan ConnectTimeout = TimeSpan.FromSeconds(3);

        public static string GetLocalIP()
        {
            try
            {
                // Takes the first non-loopback IPv4 address that the host name resolves to, in DNS
                // order; if there is none, or if resolving throws a SocketException, the result is
                // 127.0.0.1.
                var address = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                return (address ?? IPAddress.Loopback).ToString();
            }
            catch (SocketException)
            {
                return IPAddress.Loopback.ToString();
            }
        }

        public static bool TestConnection(string ip, int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    var connecting = client.ConnectAsync(ip, port);
                    // A time-out gives false without waiting further; a refused or unreachable
                    // port shows up from Wait as an exception and also gives false.
                    return connecting.Wait(ConnectTimeout) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
