/*
 * Forwards tax calls to the remote tax facade. LoadAll returns the server's list, or the list
 * fetched through the large-query transfer when the server throws LargeQueryException. Update
 * sends the bag straight through and returns the server's result.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TaxDBImpl : ITaxDB
    {
        private readonly ITaxDB _proxy;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;
        public TaxDBImpl(string baseUrl)
        {
            string url = baseUrl + Constants.TAX_FACADE_URI;
            _proxy = (ITaxDB)Activator.GetObject(typeof(ITaxDB), url);
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<Tax> LoadAll()
        {
            try
            {
                return _proxy.LoadAll();
            }
            catch (LargeQueryException exception)
            {
                // The exception message is the only input the transfer gets to fetch the taxes.
                return _largeQueryTransferImpl.GetList<Tax>(exception.Message);
            }
        }

        public UpdateBag<Tax> Update(UpdateBag<Tax> taxes)
        {
            return _proxy.Update(taxes);
        }
    }
}
