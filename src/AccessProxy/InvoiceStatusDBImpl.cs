/*
 * Forwards invoice status operations to the remote status service over .NET Remoting, one call per
 * method. Only LoadAll adds handling. A LargeQueryException from the server means the list was
 * written to a result file named by the exception message, and LargeQueryTransferImpl downloads
 * and deserializes it. The remaining methods pass their arguments through unchanged and return
 * whatever the server returns. Their exceptions reach the caller.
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
    public class InvoiceStatusDBImpl : IInvoiceStatusDB
    {
        #region Constructors

        /// <summary>
        /// Constructor for InvoiceStatusDBImpl, get database from Remoting  
        /// </summary>
        public InvoiceStatusDBImpl(string baseUrl)
        {
            // The service path is concatenated directly, so baseUrl needs its own trailing
            // separator.
            var remotingUrl = baseUrl + "ls/IInvoiceStatusDB";
            fDatabase = (database.IInvoiceStatusDB)Activator.GetObject(typeof(database.IInvoiceStatusDB), remotingUrl);
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This function retrieves all the invoice statuses from the database
        /// </summary>
        /// <returns>a generic collection of invoice statuses</returns>
        public IList<InvoiceStatus> LoadAll()
        {
            try
            {
                // Results small enough to travel inline are returned here as they are.
                return fDatabase.LoadAll();
            }
            catch (LargeQueryException lqe)
            {
                // The exception message is treated as the result-file name, not as error text.
                return _largeQueryTransfer.GetList<InvoiceStatus>(lqe.Message);
            }
        }

        public InvoiceStatus Save(InvoiceStatus invoiceStatus)
        {
            return fDatabase.Save(invoiceStatus);
        }

        public InvoiceStatus Load(Guid id)
        {
            return fDatabase.Load(id);
        }

        public InvoiceStatus Get(Guid id)
        {
            return fDatabase.Get(id);
        }

        public InvoiceStatus Update(InvoiceStatus invoiceStatus)
        {
            return fDatabase.Update(invoiceStatus);
        }

        /// <summary>
        /// Two Delete overloads exist, one taking the whole entity and one taking only its Guid.
        /// Both are sent to the server as they are.
        /// </summary>
        public void Delete(InvoiceStatus invoiceStatus)
        {
            fDatabase.Delete(invoiceStatus);
        }

        public void Delete(Guid id)
        {
            fDatabase.Delete(id);
        }


        #endregion

        #region Private Variables
        private readonly database.IInvoiceStatusDB fDatabase = null;

        private readonly LargeQueryTransferImpl _largeQueryTransfer = null;
        #endregion
    }
}
