/*
 * Client-side proxy for invoice products, reached over .NET Remoting. The constructor binds a
 * remote product service and a LargeQueryTransferImpl to the same base URL. LoadAll requests every
 * product sorted by name. When the server throws LargeQueryException instead of returning the
 * list, the exception message is used as a result-file name, and that file is downloaded and
 * deserialized. Update and Save forward their argument and return the server's answer.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using database = PELDEBEX.ServerCluster.Client;
using task = PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
    public class InvoiceProductDBImpl : IInvoiceProductDB
    {
        #region Constructors

        /// <summary>
        /// InvoiceProductDBImpl constructor
        /// </summary>
        public InvoiceProductDBImpl(string baseUrl)
        {
            // The service path is appended with no separator, so baseUrl is expected to end with
            // one.
            var remotingUrl = baseUrl + "ls/IInvoiceProductDB";
            // Activator.GetObject only builds a transparent proxy, so the server is first
            // contacted on a method call and a wrong URL fails there.
            fDatabase = (database.IInvoiceProductDB)Activator.GetObject(typeof(database.IInvoiceProductDB), remotingUrl);
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This function retrieves all the invoice_product from DBServer
        /// </summary>
        /// <returns>A generic collection from InvoiceProduct</returns>
        public IList<InvoiceProduct> LoadAll()
        {
            try
            {
                PageSortFilter pagesortfilter = new PageSortFilter();
                pagesortfilter.Sorters = new List<Sorter>();
                // Only a sorter is set, with no paging or filter values; the list comes back in
                // ascending "name" order.
                pagesortfilter.Sorters.Add(new Sorter("name", SortDirection.ASCENDING));

                return fDatabase.LoadAll(pagesortfilter);
            }
            catch (LargeQueryException lqe)
            {
                // The list was too large to send inline, so it is fetched from the result file the
                // message names.
                return _largeQueryTransfer.GetList<InvoiceProduct>(lqe.Message);
            }
        }

        public UpdateBag<InvoiceProduct> Update(UpdateBag<InvoiceProduct> invoiceProducts)
        {
            return fDatabase.Update(invoiceProducts);
        }

        public InvoiceProduct Save(InvoiceProduct invoiceProduct)
        {
            return fDatabase.Save(invoiceProduct);
        }
        #endregion

        #region Private Variables
        private readonly database.IInvoiceProductDB fDatabase = null;

        private readonly LargeQueryTransferImpl _largeQueryTransfer = null;
        #endregion
    }
}
