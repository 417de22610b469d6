/*
 * Forwards creating, reading, updating and deleting of invoice number records to a .NET Remoting
 * proxy, and asks it for the next invoice number of a given InvoiceType. Only LoadAll catches
 * LargeQueryException, reading the list through largeQueryTransfer instead; every other call lets
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public class InvoiceNumberDBImpl : IInvoiceNumberDB
    {
        private readonly IInvoiceNumberDB defaultAccess;
        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public InvoiceNumberDBImpl(String baseUrl)
        {
            var uri = baseUrl + "remoteInvoiceNumberDB";
            defaultAccess = (IInvoiceNumberDB)Activator.GetObject(typeof(IInvoiceNumberDB), uri);
            // Built on the bare baseUrl, without the remote object name used for the proxy.
            largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<InvoiceNumber> LoadAll()
        {
            try
            {
                return defaultAccess.LoadAll();
            }
            catch (LargeQueryException e)
            {
                return largeQueryTransfer.GetList<InvoiceNumber>(e.Message);
            }
        }

        public InvoiceNumber Save(InvoiceNumber invoiceNumber)
        {
            return defaultAccess.Save(invoiceNumber);
        }

        public InvoiceNumber Load(Guid id)
        {
            // Load and Get both take an id and go to the remote methods of the same names; this
            // class treats them no differently.
            return defaultAccess.Load(id);
        }

        public InvoiceNumber Get(Guid id)
        {
            return defaultAccess.Get(id);
        }

        public InvoiceNumber Update(InvoiceNumber invoiceNumber)
        {
            return defaultAccess.Update(invoiceNumber);
        }

        public void Delete(InvoiceNumber invoiceNumber)
        {
            defaultAccess.Delete(invoiceNumber);
        }

        public void Delete(Guid id)
        {
            defaultAccess.Delete(id);
        }

        public String GetNewInvoiceNumber(InvoiceType type)
        {
            // The number string comes from the remote object; nothing is generated or cached here,
            // so each call is a separate round trip.
            return defaultAccess.GetNewInvoiceNumber(type);
        }
    }
}
