/*
 * Forwards saving and reading of the invoice company record to a remote object reached through
 * .NET Remoting; Get takes no id, and whether SaveOrUpdate inserts or updates is decided remotely.
 */
using System;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public class InvoiceCompanyDBImpl : IInvoiceCompanyDB
    {
        private readonly IInvoiceCompanyDB defaultAccess;

        public InvoiceCompanyDBImpl(String baseUrl)
        {
            var uri = baseUrl + "remoteInvoiceCompanyDB";
            defaultAccess = (IInvoiceCompanyDB)Activator.GetObject(typeof(IInvoiceCompanyDB), uri);
        }

        public void SaveOrUpdate(InvoiceCompany invoiceCompany)
        {
            defaultAccess.SaveOrUpdate(invoiceCompany);
        }

        public InvoiceCompany Get()
        {
            return defaultAccess.Get();
        }
    }
}
