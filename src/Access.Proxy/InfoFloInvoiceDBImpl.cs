/*
 * Gives access to InfoFlo invoices through a .NET Remoting proxy. Each of the three load methods
 * catches LargeQueryException and instead returns the list that largeQueryTransfer yields for the
 * exception's message. Update has no such fallback, so its exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public class InfoFloInvoiceDBImpl : IInfoFloInvoiceDB
    {
        private readonly IInfoFloInvoiceDB defaultAccess;
        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public InfoFloInvoiceDBImpl(string baseUrl)
        {
            var uri = baseUrl + "remoteInfoFloInvoiceDB";
            defaultAccess = (IInfoFloInvoiceDB)Activator.GetObject(typeof(IInfoFloInvoiceDB), uri);
            // Built on baseUrl itself, without the remote object name the proxy URI adds.
            largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<InfoFloInvoice> LoadAll(String vendor, String invoiceType, DateTime? orderDateFrom, DateTime? orderDateTo, DateTime? createdOnFrom,
            DateTime? createdOnTo, bool isShowInvoice)
        {
            try
            {
                // All seven filters are passed unchanged, nulls included; how a null bound or name
                // narrows the result is decided remotely.
                return defaultAccess.LoadAll(vendor, invoiceType, orderDateFrom, orderDateTo, createdOnFrom, createdOnTo, isShowInvoice);
            }
            catch (LargeQueryException largeQueryException)
            {
                return largeQueryTransfer.GetList<InfoFloInvoice>(largeQueryException.Message);
            }
        }

        public IList<String> LoadVendors()
        {
            try
            {
                return defaultAccess.LoadVendors();
            }
            catch (LargeQueryException largeQueryException)
            {
                // Vendors and invoice types use the same fallback, read back as plain strings.
                return largeQueryTransfer.GetList<String>(largeQueryException.Message);
            }
        }

        public IList<String> LoadInvoiceTypes()
        {
            try
            {
                return defaultAccess.LoadInvoiceTypes();
            }
            catch (LargeQueryException largeQueryException)
            {
                return largeQueryTransfer.GetList<String>(largeQueryException.Message);
            }
        }

        public InfoFloInvoice Update(InfoFloInvoice entity)
        {
            return defaultAccess.Update(entity);
        }
    }
}
