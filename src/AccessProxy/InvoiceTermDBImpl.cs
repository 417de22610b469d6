/*
 * Client proxy for invoice terms over .NET Remoting. LoadAll returns the server's list, or falls
 * back to downloading a result file when the server throws LargeQueryException with the file name
 * as its message. IsUsed asks the server whether a term with the given id is referenced. Update
 * sends a whole UpdateBag of changes in one remote call and returns the bag the server sends back.
 */
using System.Collections.Generic;
using database = PELDEBEX.ServerCluster.Client;
using System;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using task = PELDEBEX.ServerCluster.Client;
namespace PELDEBEX.Client.Access.Proxy
{
    public class InvoiceTermDBImpl : IInvoiceTermDB
    {
        #region Constructors

        /// <summary>
        /// InvoiceTermDBImpl constructor
        /// </summary>
        public InvoiceTermDBImpl(string baseUrl)
        {
            // baseUrl must already end with a separator, since "ls/IInvoiceTermDB" is appended
            // directly.
            var remotingUrl = baseUrl + "ls/IInvoiceTermDB";
            fDatabase = (database.IInvoiceTermDB)Activator.GetObject(typeof(database.IInvoiceTermDB), remotingUrl);
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This function retrieves all the invoice_term from DBServer
        /// </summary>
        /// <returns>A generic collection from InvoiceTerm</returns>
        public IList<InvoiceTerm> LoadAll()
        {
            try
            {
                return fDatabase.LoadAll();
            }
            catch (LargeQueryException lqe)
            {
                // The message is used as the result-file name for the download.
                return _largeQueryTransfer.GetList<InvoiceTerm>(lqe.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            return fDatabase.IsUsed(id);
        }

        /// <summary>
        /// All changes in the bag travel in a single round trip; the returned bag is the server's
        /// result.
        /// </summary>
        public UpdateBag<InvoiceTerm> Update(UpdateBag<InvoiceTerm> invoiceTerms)
        {
            return fDatabase.Update(invoiceTerms);
        }
        #endregion

        #region Private Variables
        private readonly database.IInvoiceTermDB fDatabase = null;

        private readonly LargeQueryTransferImpl _largeQueryTransfer = null;
        #endregion
    }
}
