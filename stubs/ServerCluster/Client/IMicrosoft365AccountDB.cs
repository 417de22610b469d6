// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Sync.Microsoft365;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for Microsoft 365 accounts: the test, the user and the folders a token reaches.</summary>
    public interface IMicrosoft365AccountDB
    {
        TestResult Test(Microsoft365Token microsoft365Token);

        Microsoft365Account GetAccountByEmailAddress(string emailAddress);

        Microsoft365User GetUser(Microsoft365Token microsoft365Token);

        IList<Microsoft365CalendarFolder> LoadAllCalendarFolders(Microsoft365Token microsoft365Token);

        IList<Microsoft365EmailFolder> LoadAllEmailFolders(Microsoft365Token microsoft365Token);
    }
}
