/*
 * Gives access to invoice payment methods through a .NET Remoting proxy: a full load with the
 * LargeQueryException fallback to largeQueryTransfer, a check whether a method is in use, and a
 * batch update through UpdateBag.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class InvoicePaymentMethodDBImpl : IInvoicePaymentMethodDB
    {
        private readonly IInvoicePaymentMethodDB defaultAccess;
        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public InvoicePaymentMethodDBImpl(String baseUrl)
        {
            var uri = baseUrl + "remoteInvoicePaymentMethodDB";
            defaultAccess = (IInvoicePaymentMethodDB)Activator.GetObject(typeof(IInvoicePaymentMethodDB), uri);
            largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<InvoicePaymentMethod> LoadAll()
        {
            try
            {
                return defaultAccess.LoadAll();
            }
            catch (LargeQueryException largeQueryException)
            {
                return largeQueryTransfer.GetList<InvoicePaymentMethod>(largeQueryException.Message);
            }
        }

        public Boolean IsUsed(Guid id)
        {
            // Asks the remote object whether the payment method with this id is in use; the answer
            // is not cached, so each call is a round trip.
            return defaultAccess.IsUsed(id);
        }
        public UpdateBag<InvoicePaymentMethod> Update(UpdateBag<InvoicePaymentMethod> invoicePaymentMethods)
        {
            // The whole batch is sent as one UpdateBag, and the bag that comes back is returned as
            // is, with no LargeQueryException fallback.
            return defaultAccess.Update(invoicePaymentMethods);
        }
    }
}
