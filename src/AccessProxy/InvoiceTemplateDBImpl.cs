/*
 * Client proxy for invoice templates over .NET Remoting, built the same way as the other invoice
 * proxies. The constructor creates the remote service proxy and a LargeQueryTransferImpl on one
 * base URL. LoadAll returns the server's list directly. If the server raises LargeQueryException,
 * LoadAll instead downloads and deserializes the result file that the exception message names.
 * Save, Load, Get, Update and both Delete overloads forward straight to the remote service with no
 * local checks.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Utils.Common;
using database = PELDEBEX.ServerCluster.Client;
using task = PELDEBEX.ServerCluster.Client;


namespace PELDEBEX.Client.Access.Proxy
{
    public class InvoiceTemplateDBImpl : IInvoiceTemplateDB
    {
        #region Constructors

        /// <summary>
        /// Constructor for InvoiceTemplateDBImpl, get database from Remoting  
        /// </summary>
        public InvoiceTemplateDBImpl(string baseUrl)
        {
            // For base "X/" the remote URL becomes "X/ls/IInvoiceTemplateDB"; no separator is
            // inserted.
            var remotingUrl = baseUrl + "ls/IInvoiceTemplateDB";
            // Creating the proxy does not contact the server; connection errors appear on the
            // first call.
            fDatabase = (database.IInvoiceTemplateDB)Activator.GetObject(typeof(database.IInvoiceTemplateDB), remotingUrl);
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This function retrieves all the invoice templates from the database
        /// </summary>
        /// <returns>a generic collection of invoice templates</returns>
        public IList<InvoiceTemplate> LoadAll()
        {
            try
            {
                return fDatabase.LoadAll();
            }
            catch (LargeQueryException lqe)
            {
                // Large template lists arrive through the file transfer path, and the message
                // carries the file name.
                return _largeQueryTransfer.GetList<InvoiceTemplate>(lqe.Message);
            }
        }

        public InvoiceTemplate Save(InvoiceTemplate invoiceTemplate)
        {
            return fDatabase.Save(invoiceTemplate);
        }

        public InvoiceTemplate Load(Guid id)
        {
            return fDatabase.Load(id);
        }

        public InvoiceTemplate Get(Guid id)
        {
            return fDatabase.Get(id);
        }

        /// <summary>
        /// Returns the server's copy of the template after the update, not the argument passed in.
        /// </summary>
        public InvoiceTemplate Update(InvoiceTemplate invoiceTemplate)
        {
            return fDatabase.Update(invoiceTemplate);
        }

        public void Delete(InvoiceTemplate invoiceTemplate)
        {
            fDatabase.Delete(invoiceTemplate);
        }

        public void Delete(Guid id)
        {
            fDatabase.Delete(id);
        }


        #endregion

        #region Private Variables
        private readonly database.IInvoiceTemplateDB fDatabase = null;

        private readonly LargeQueryTransferImpl _largeQueryTransfer = null;
        #endregion
    }
}
