/*
 * Gives access to invoice discounts through a .NET Remoting proxy. LoadAll falls back to
 * largeQueryTransfer, passing it the exception's message, when the direct call throws
 * LargeQueryException. Update sends an UpdateBag of changes and returns the bag that comes back.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class InvoiceDiscountDBImpl : IInvoiceDiscountDB
    {
        private readonly IInvoiceDiscountDB defaultAccess;
        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public InvoiceDiscountDBImpl(String baseUrl)
        {
            var uri = baseUrl + "remoteInvoiceDiscountDB";
            defaultAccess = (IInvoiceDiscountDB)Activator.GetObject(typeof(IInvoiceDiscountDB), uri);
            largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<InvoiceDiscount> LoadAll()
        {
            try
            {
                return defaultAccess.LoadAll();
            }
            catch (LargeQueryException largeQueryException)
            {
                return largeQueryTransfer.GetList<InvoiceDiscount>(largeQueryException.Message);
            }
        }

        public UpdateBag<InvoiceDiscount> Update(UpdateBag<InvoiceDiscount> invoiceDiscounts)
        {
            // No LargeQueryException fallback here; any exception from the remote call reaches the
            // caller.
            return defaultAccess.Update(invoiceDiscounts);
        }
    }
}
