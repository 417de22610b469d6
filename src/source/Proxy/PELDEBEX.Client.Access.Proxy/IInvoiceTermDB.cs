using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// IsUsed lets a term be checked before it is removed through Update.
    /// </summary>
    public interface IInvoiceTermDB
    {
        /// <summary>
        /// Load all
        /// </summary>
        /// <returns></returns>
        IList<InvoiceTerm> LoadAll();

        /// <summary>
        /// Promise a term is not used in any invoice
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool IsUsed(Guid id);

        /// <summary>
        /// Update
        /// </summary>
        /// <param name="invoiceTerms"></param>
        UpdateBag<InvoiceTerm> Update(UpdateBag<InvoiceTerm> invoiceTerms);
    }
}
