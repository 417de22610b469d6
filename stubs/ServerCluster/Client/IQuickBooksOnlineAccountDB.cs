// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for QuickBooks Online accounts: the app's keys and the connection test.</summary>
    public interface IQuickBooksOnlineAccountDB
    {
        string GetConsumerKey();

        string GetConsumerSecret();

        TestResult Test(QuickBooksOnlineAccount quickBooksOnlineAccount);
    }
}
