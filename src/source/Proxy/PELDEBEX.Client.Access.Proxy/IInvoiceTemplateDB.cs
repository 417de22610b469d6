/*
 * Declares create, read, update and delete for invoice templates, with a full list load and
 * deletion by either object or id.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IInvoiceTemplateDB
    {
        /// <summary>
        /// Load all
        /// </summary>
        /// <returns></returns>
        IList<InvoiceTemplate> LoadAll();

        InvoiceTemplate Save(InvoiceTemplate invoiceTemplate);

        InvoiceTemplate Load(Guid id);

        InvoiceTemplate Get(Guid id);

        /// <summary>
        /// Update hands back an InvoiceTemplate rather than nothing.
        /// </summary>
        InvoiceTemplate Update(InvoiceTemplate invoiceTemplate);

        void Delete(InvoiceTemplate invoiceTemplate);

        void Delete(Guid id);
    }
}
