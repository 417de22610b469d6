/*
 * Keeps one shared log-in session at the server's remote log-in service, reached through the proxy
 * that Service builds from the URL given to SetServerUrl, so SetServerUrl must come before Login,
 * Relogin or Logout. Login stores the credentials it is given, and also the user id once it
 * succeeds. Relogin replays those stored credentials and Logout sends the stored user id.
 */
using System;
using System.Reflection;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Microsoft.Extensions.Logging;
using PELDEBEX.ServerCluster.Login;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Login
{
    /// <summary>Logs the user in and out at the server's log-in service, and in again after a lost connection.</summary>
    public class ClientLogin
    {
        private static readonly ILogger Logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);
        private static readonly ClientLogin Instance = new ClientLogin();

        private string _serverUrl;
        private string _userName;
        private ClientType _clientType;
        private string _password;
        private string _clientIp;
        private string _serverIp;
        /// <summary>
        /// Guid.Empty until a Login succeeds, and Logout sends it as it is.
        /// </summary>
        private Guid _userId;

        public static ClientLogin InstanceOf() => Instance;

        public void SetServerUrl(string url)
        {
            _serverUrl = url;
        }

        public bool Login(string userName, ClientType clientType, string password, string clientIp, string serverIp, ref string checkSum, ref Guid userId, ref string errorDetail)
        {
            _userName = userName;
            _clientType = clientType;
            _password = password;
            _clientIp = clientIp;
            _serverIp = serverIp;

            // The ref arguments go straight to the service, so the caller's checkSum, userId and
            // errorDetail receive what the service returns in them.
            var loggedIn = Service().Login(userName, clientType, password, clientIp, serverIp, ref checkSum, ref userId, ref errorDetail);
            if (loggedIn)
            {
                _userId = userId;
            }

            return loggedIn;
        }

        public bool Relogin(ref string url, ref Guid userId)
        {
            string checkSum = null;
            string errorDetail = null;
            var newUserId = Guid.Empty;
            // The rejection flag is saved so that a failed or throwing log-in can restore it;
            // after a success it stays false, so requests are let through again.
            var rejecting = SessionManager.Instance.IfRejectRequests;
            var loggedIn = false;

            SessionManager.Instance.IfRejectRequests = false;
            try
            {
                loggedIn = Login(_userName, _clientType, _password, _clientIp, _serverIp, ref checkSum, ref newUserId, ref errorDetail);
            }
            finally
            {
                if (!loggedIn)
                {
                    SessionManager.Instance.IfRejectRequests = rejecting;
                }
            }

            if (!loggedIn)
            {
                return false;
            }

            // On success the caller gets the stored server URL and the new user id; on failure
            // both ref arguments are left as they were.
            url = _serverUrl;
            userId = newUserId;
            return true;
        }

        public void Logout()
        {
            try
            {
                Service().Logout(_userId);
            }
            catch (Exception ex)
            {
                // A failed logout is only logged, so Logout itself never throws.
                Logger.LogWarning(ex, @"Logout at {serverUrl} failed.", _serverUrl);
            }
        }

        private IClientLogin Service()
        {
            // Builds a new remoting proxy on each call; nothing is sent to the server until a
            // method is called on it.
            return (IClientLogin)Activator.GetObject(typeof(IClientLogin), _serverUrl);
        }
    }
}
