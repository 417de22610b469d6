/*
 * Reads consumer credentials and tests account settings through a remote
 * IQuickBooksOnlineAccountDB proxy made from baseUrl in the constructor. Each method is a single
 * remote call.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.Module;

    public class QuickBooksOnlineAccountDBImpl : IQuickBooksOnlineAccountDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IQuickBooksOnlineAccountDB _quickBooksOnlineAccountDB;

        public QuickBooksOnlineAccountDBImpl(string baseUrl)
        {
            AdditionInitializer.InitializeAll();

            // baseUrl is joined directly to the service name, so it must end with the needed
            // separator.
            var url = string.Concat(baseUrl, "IQuickBooksOnlineAccountDB");
            _quickBooksOnlineAccountDB = (PELDEBEX.ServerCluster.Client.IQuickBooksOnlineAccountDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IQuickBooksOnlineAccountDB), url);
        }

        /// <summary>
        /// The value comes from the server on every call; nothing is cached here.
        /// </summary>
        public string GetConsumerKey()
        {
            return _quickBooksOnlineAccountDB.GetConsumerKey();
        }

        public string GetConsumerSecret()
        {
            return _quickBooksOnlineAccountDB.GetConsumerSecret();
        }

        /// <summary>
        /// The account passed in is sent to the server, and the TestResult it returns is handed
        /// back as is.
        /// </summary>
        public TestResult Test(QuickBooksOnlineAccount quickBooksOnlineAccount)
        {
            return _quickBooksOnlineAccountDB.Test(quickBooksOnlineAccount);
        }
    }
}
