/*
 * Holds a single lazily created server connection object and exposes its client interface and the
 * current connection URL. Also defines constants for a license-expiry message and two service
 * paths.
 */
using System;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.Utils.Mail;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ServerProvider
    {
        public static readonly string ExpiredLicence = "Your VelsaTor CRM License Key has expired. Please contact your implementation provider to renew your License Key";

        public const string TcpLoginServiceUrl = "proxy/tcp/LoginService.rem";

        public const string TcpUserLicenseServiceUrl = "LicenseExpireService";

        private static readonly object padLock = new object();

        private static IServerImpl server;

        public static IServerImpl Instance
        {
            get
            {
                // The lock ensures only one RemoteServerProvider is created, even when several
                // threads ask for it at the same time.
                lock (padLock)
                {
                    if (server == null)
                    {
                        server = new RemoteServerProvider();
                    }

                    return server;
                }
            }
        }

        public static IClientImpl Server
        {
            get
            {
                // Goes through Instance, so first use creates the provider.
                return Instance.Server;
            }
        }

        public static string WorkingUrl
        {
            get
            {
                // Returns null until Instance has been used once; after that it reads the current
                // connection's URL from the global settings.
                return server == null ? null : PELDEBEX.Client.Global.Global.CurrentConnection.ConnectionUrl;
            }
        }
    }
}
