using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Get takes no key, so this works on a single invoice company record.
    /// </summary>
    public interface IInvoiceCompanyDB
    {
        /// <summary>
        /// Get invoice company
        /// </summary>
        /// <returns></returns>
        InvoiceCompany Get();

        /// <summary>
        /// Save or update a invoiceCompany
        /// </summary>
        /// <param name="invoiceCompany"></param>
        void SaveOrUpdate(InvoiceCompany invoiceCompany);
    }
}
