/*
 * Invoice access built on EntityDBImpl, whose Proxy member makes the remote calls; it adds delete
 * by id or by object, creation date as the default sort field, and a lookup of the entities linked
 * to one invoice.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class InvoiceBaseDBImpl : EntityDBImpl<ServerCluster.Client.IInvoiceBaseDB, InvoiceBase, InvoiceBaseListView>,
                                 IInvoiceBaseDB
    {
        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public InvoiceBaseDBImpl(String baseUri)
            : base(baseUri)
        {
            largeQueryTransfer = new LargeQueryTransferImpl(baseUri);
        }

        protected override string DefaultSortField => nameof(InvoiceBaseListView.CreatedOn);

        public void Delete(Guid id)
        {
            Proxy.Delete(id);
        }

        public void Delete(InvoiceBase invoice)
        {
            Proxy.Delete(invoice);
        }

        public IList<Entity> LoadAllEntitiesByInvoiceId(Guid invoiceId)
        {
            try
            {
                // If this direct call throws LargeQueryException, the list is read instead through
                // largeQueryTransfer, which is given the exception's message.
                return Proxy.LoadAllEntitiesByInvoiceId(invoiceId);
            }
            catch (LargeQueryException e)
            {
                return largeQueryTransfer.GetList<Entity>(e.Message);
            }
        }
    }
}
