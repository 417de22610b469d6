// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the settings local to this site.</summary>
    public interface ILocalSettingDB
    {
        bool IsShowInternalPhoneCalls();

        double GetClientMessageMaxCachedTime();

        double GetClientMessageTimeCheckInterval();
    }
}
