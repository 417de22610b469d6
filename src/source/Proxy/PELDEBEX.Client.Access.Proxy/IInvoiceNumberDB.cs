using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Offers both Load and Get by id, plus single writes and GetNewInvoiceNumber.
    /// </summary>
    public interface IInvoiceNumberDB
    {
        /// <summary>
        /// Load all
        /// </summary>
        /// <returns></returns>
        IList<InvoiceNumber> LoadAll();

        /// <summary>
        /// Returns the stored object; carry on with the result.
        /// </summary>
        InvoiceNumber Save(InvoiceNumber invoiceNumber);

        /// <summary>
        /// Looks up by id, like Get.
        /// </summary>
        InvoiceNumber Load(Guid id);

        /// <summary>
        /// Looks up by id, like Load.
        /// </summary>
        InvoiceNumber Get(Guid id);

        /// <summary>
        /// Returns the updated object; continue with it, not the argument.
        /// </summary>
        InvoiceNumber Update(InvoiceNumber invoiceNumber);

        /// <summary>
        /// Deletes by object; the overload below deletes by id.
        /// </summary>
        void Delete(InvoiceNumber invoiceNumber);

        /// <summary>
        /// Deletes by id alone.
        /// </summary>
        void Delete(Guid id);

        /// <summary>
        /// Get new availiable invoice number for building invoice.
        /// </summary>
        /// <returns></returns>
        string GetNewInvoiceNumber(InvoiceType type);
    }
}
