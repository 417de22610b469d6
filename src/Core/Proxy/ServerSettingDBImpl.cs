/*
 * Thin client wrapper that forwards saving, reading and deleting server settings, keyed by string,
 * to one remoting endpoint.
 */
using System;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ServerSettingDBImpl : IServerSettingDB
    {
        private readonly ServerCluster.Client.IServerSettingDB _serverSettingDB;

        public ServerSettingDBImpl(string baseUrl)
        {
            // Endpoint URL is baseUrl followed by a resource suffix; Activator.GetObject only
            // builds the proxy, and no call is made yet.
            _serverSettingDB = (ServerCluster.Client.IServerSettingDB)Activator.GetObject(typeof(ServerCluster.Client.IServerSettingDB), baseUrl + StringResources.Get(13416));
        }

        #region IServerSettingDB Members

        public void SaveOrUpdate(ServerSetting serverAppSettings)
        {
            _serverSettingDB.SaveOrUpdate(serverAppSettings);
        }

        public ServerSetting Get(string key)
        {
            return _serverSettingDB.Get(key);
        }

        public void Delete(string key)
        {
            _serverSettingDB.Delete(key);
        }
        #endregion
    }
}
