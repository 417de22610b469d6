/*
 * Declares create, read, update and delete for invoice statuses, with a full list load and
 * deletion by either object or id.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IInvoiceStatusDB
    {
        /// <summary>
        /// Load all
        /// </summary>
        /// <returns></returns>
        IList<InvoiceStatus> LoadAll();

        /// <summary>
        /// Save hands back an InvoiceStatus.
        /// </summary>
        InvoiceStatus Save(InvoiceStatus invoiceStatus);

        InvoiceStatus Load(Guid id);

        InvoiceStatus Get(Guid id);

        InvoiceStatus Update(InvoiceStatus invoiceStatus);

        void Delete(InvoiceStatus invoiceStatus);

        void Delete(Guid id);
    }
}
