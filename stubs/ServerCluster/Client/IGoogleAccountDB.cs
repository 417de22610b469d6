// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Sync.Google;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for Google accounts: the app's keys, the test and the folders a refresh token reaches.</summary>
    public interface IGoogleAccountDB
    {
        TestResult Test(string refreshToken);

        IList<GoogleCalendarFolder> LoadCalendarFolders(string refreshToken);

        IList<GoogleEmailFolder> LoadMailFolders(string refreshToken);

        string GetClientId();

        string GetClientSecret();

        GoogleAccount GetAccountByEmailAddress(string emailAddress);
    }
}
