/*
 * Supplies the consumer key and secret strings, and tests a given QuickBooks Online account,
 * returning a TestResult.
 */
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IQuickBooksOnlineAccountDB
    {
        string GetConsumerKey();

        string GetConsumerSecret();

        TestResult Test(QuickBooksOnlineAccount quickBooksOnlineAccount);
    }
}
