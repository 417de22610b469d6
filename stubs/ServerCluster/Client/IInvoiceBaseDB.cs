// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the invoices.</summary>
    public interface IInvoiceBaseDB : IEntityDB<InvoiceBase, InvoiceBaseListView>
    {
        void Delete(Guid id);

        void Delete(InvoiceBase invoiceBase);

        IList<Object.Entity> LoadAllEntitiesByInvoiceId(Guid invoiceId);
    }
}
