/*
 * Client-side proxy for currencies at the Currency endpoint. LoadAll falls back to the large-query
 * channel when the server throws LargeQueryException, and Update sends an UpdateBag and returns
 * the bag the server gives back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class CurrencyDBImpl : ICurrencyDB
    {
        private readonly ServerCluster.Client.ICurrencyDB _db;
        private readonly LargeQueryTransferImpl _largeQuery;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="baseUrl">Example: tcp://10.0.0.145:9098/</param>
        public CurrencyDBImpl(string baseUrl)
        {
            string url = baseUrl + "Currency";
            // GetObject only builds the proxy, so a wrong url shows up on the first call, not
            // here.
            _db = (ServerCluster.Client.ICurrencyDB)Activator.GetObject(typeof(ServerCluster.Client.ICurrencyDB), url);
            _largeQuery = new LargeQueryTransferImpl(baseUrl);
        }

        #region ICurrencyDB Members

        public System.Collections.Generic.IList<ServerCluster.Property.Currency> LoadAll()
        {
            try
            {
                return _db.LoadAll();
            }
            catch (ServerCluster.CustomException.LargeQueryException lqx)
            {
                // The exception message is what the large-query channel uses to fetch the full
                // currency list.
                return _largeQuery.GetList<ServerCluster.Property.Currency>(lqx.Message);
            }
        }

        public UpdateBag<PELDEBEX.ServerCluster.Property.Currency> Update(UpdateBag<PELDEBEX.ServerCluster.Property.Currency> invoiceCurrencies)
        {
            return _db.Update(invoiceCurrencies);
        }

        #endregion
    }
}
