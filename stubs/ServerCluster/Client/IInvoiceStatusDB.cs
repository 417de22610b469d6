// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the invoice statuses.</summary>
    public interface IInvoiceStatusDB
    {
        IList<InvoiceStatus> LoadAll();

        InvoiceStatus Save(InvoiceStatus invoiceStatus);

        InvoiceStatus Load(Guid id);

        InvoiceStatus Get(Guid id);

        InvoiceStatus Update(InvoiceStatus invoiceStatus);

        void Delete(InvoiceStatus invoiceStatus);

        void Delete(Guid id);
    }
}
