using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Save adds one product and returns it. Update works on a whole UpdateBag.
    /// </summary>
    public interface IInvoiceProductDB
    {
        /// <summary>
        /// Load all invoice products
        /// </summary>
        /// <returns></returns>
        IList<InvoiceProduct> LoadAll();

        /// <summary>
        /// Update invoice products
        /// </summary>
        /// <param name="invoiceProducts"></param>
        UpdateBag<InvoiceProduct> Update(UpdateBag<InvoiceProduct> invoiceProducts);

        /// <summary>
        /// Save a new invoice product
        /// </summary>
        /// <param name="invoiceProduct"></param>
        /// <returns></returns>
        InvoiceProduct Save(InvoiceProduct invoiceProduct);
    }
}
