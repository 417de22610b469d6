/*
 * Read-only .NET Remoting proxy for three client settings held on the server: whether internal
 * phone calls are shown, and two timing values for client messages. Each method is a direct
 * pass-through with no local caching, so every call is a round trip.
 */
using System;
using database = PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class LocalSettingDBImpl : ILocalSettingDB
    {
        #region Constructors

        public LocalSettingDBImpl(string baseUrl)
        {
            // The service path is appended without a separator.
            var remotingUrl = baseUrl + "ls/ILocalSettingDB";
            fDatabase = (database.ILocalSettingDB)Activator.GetObject(typeof(database.ILocalSettingDB), remotingUrl);
        }
        #endregion

        #region Public Functions
        public bool IsShowInternalPhoneCalls()
        {
            return fDatabase.IsShowInternalPhoneCalls();
        }


        /// <summary>
        /// The value is returned as the server gives it; its unit is fixed server-side.
        /// </summary>
        public double GetClientMessageMaxCachedTime()
        {
            return fDatabase.GetClientMessageMaxCachedTime();
        }

        /// <summary>
        /// Also unconverted, like the cached-time value.
        /// </summary>
        public double GetClientMessageTimeCheckInterval()
        {
            return fDatabase.GetClientMessageTimeCheckInterval();
        }

        #endregion

        #region Private Variables
        private readonly database.ILocalSettingDB fDatabase = null;
        #endregion
    }
}
