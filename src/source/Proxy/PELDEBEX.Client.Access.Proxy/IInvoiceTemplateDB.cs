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

        InvoiceTemplate Save(InvoiceTemplate invoiceTerm);

        InvoiceTemplate Load(Guid id);

        InvoiceTemplate Get(Guid id);

        InvoiceTemplate Update(InvoiceTemplate invoiceTerm);

        void Delete(InvoiceTemplate invoiceTerm);

        void Delete(Guid id);
    }
}
