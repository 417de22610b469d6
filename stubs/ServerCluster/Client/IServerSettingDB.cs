// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for its own settings.</summary>
    public interface IServerSettingDB
    {
        void SaveOrUpdate(ServerSetting serverAppSettings);

        ServerSetting Get(string key);

        void Delete(string key);
    }
}
