// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the invoice products.</summary>
    public interface IInvoiceProductDB
    {
        IList<InvoiceProduct> LoadAll(PageSortFilter pageSortFilter);

        UpdateBag<InvoiceProduct> Update(UpdateBag<InvoiceProduct> invoiceProducts);

        InvoiceProduct Save(InvoiceProduct invoiceProduct);
    }
}
