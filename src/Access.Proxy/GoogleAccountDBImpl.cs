/*
 * Forwards each Google account call to a .NET Remoting proxy of the remote account service, adding
 * no logic, caching or error handling; every method passes its refresh token or email address
 * straight through and returns the remote value.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Sync.Google;

namespace PELDEBEX.Client.Access.Proxy
{
    public class GoogleAccountDBImpl : IGoogleAccountDB
    {
        private readonly ServerCluster.Client.IGoogleAccountDB defaultProxy;

        public GoogleAccountDBImpl(string baseUrl)
        {
            // baseUrl is joined with no separator, so it must already end with whatever separator
            // the remote endpoint name needs.
            var uri = baseUrl + "remoteGoogleAccountDBImpl";
            defaultProxy = (ServerCluster.Client.IGoogleAccountDB)Activator.GetObject(typeof(ServerCluster.Client.IGoogleAccountDB), uri);
        }

        public TestResult Test(string refreshToken)
        {
            return defaultProxy.Test(refreshToken);
        }

        public IList<GoogleCalendarFolder> LoadCalendarFolders(string refreshToken)
        {
            return defaultProxy.LoadCalendarFolders(refreshToken);
        }

        public IList<GoogleEmailFolder> LoadEmailFolders(string refreshToken)
        {
            // The client name LoadEmailFolders maps onto the remote method LoadMailFolders.
            return defaultProxy.LoadMailFolders(refreshToken);
        }

        public string GetClientId()
        {
            return defaultProxy.GetClientId();
        }

        public string GetClientSecret()
        {
            return defaultProxy.GetClientSecret();
        }

        public GoogleAccount GetAccountByEmailAddress(string emailAddress)
        {
            return defaultProxy.GetAccountByEmailAddress(emailAddress);
        }
    }
}
