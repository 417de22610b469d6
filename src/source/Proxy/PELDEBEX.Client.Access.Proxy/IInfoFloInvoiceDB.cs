/*
 * Declares invoice queries filtered by vendor, invoice type and two date ranges, plus loads of
 * known vendor and invoice type strings and a single-invoice update.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IInfoFloInvoiceDB
    {
        /// <summary>
        /// Each date range has nullable bounds.
        /// </summary>
        IList<InfoFloInvoice> LoadAll(string vendor, string invoiceType, DateTime? orderDateFrom, DateTime? orderDateTo, DateTime? createdOnFrom, DateTime? createdOnTo, bool isShowInvoice);


        IList<string> LoadVendors();

        IList<string> LoadInvoiceTypes();

        /// <summary>
        /// Update an infoflo invoice
        /// </summary>
        /// <param name="infoFloInvoice"></param>
        InfoFloInvoice Update(InfoFloInvoice infoFloInvoice);
    }
}
