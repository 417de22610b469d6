using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Unlike terms and payment methods, it has no IsUsed check before a discount is removed
    /// through Update.
    /// </summary>
    public interface IInvoiceDiscountDB
    {
        /// <summary>
        /// Load all
        /// </summary>
        /// <returns></returns>
        IList<InvoiceDiscount> LoadAll();

        /// <summary>
        /// Update invoice discounts
        /// </summary>
        /// <param name="invoiceDiscounts"></param>
        UpdateBag<InvoiceDiscount> Update(UpdateBag<InvoiceDiscount> invoiceDiscounts);
    }
}
