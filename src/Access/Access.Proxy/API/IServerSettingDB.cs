/*
 * Saves, fetches and deletes server settings by string key.
 */
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IServerSettingDB
    {
        void SaveOrUpdate(ServerSetting serverAppSettings);
        ServerSetting Get(string key);
        void Delete(string key);
    }
}
