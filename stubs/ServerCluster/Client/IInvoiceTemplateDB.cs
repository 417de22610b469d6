// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the invoice templates.</summary>
    public interface IInvoiceTemplateDB
    {
        IList<InvoiceTemplate> LoadAll();

        InvoiceTemplate Save(InvoiceTemplate invoiceTemplate);

        InvoiceTemplate Load(Guid id);

        InvoiceTemplate Get(Guid id);

        InvoiceTemplate Update(InvoiceTemplate invoiceTemplate);

        void Delete(InvoiceTemplate invoiceTemplate);

        void Delete(Guid id);
    }
}
