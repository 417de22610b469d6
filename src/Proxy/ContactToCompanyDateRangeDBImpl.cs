/*
 * Client-side proxy for the date ranges that link contacts to companies, backed by the
 * ContactToCompanyDateRange endpoint. Both loads return the server's list directly unless it
 * throws LargeQueryException. In that case the exception message goes to the large-query channel,
 * which fetches the list by a separate transfer. Refresh passes the contact, company and ranges
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ContactToCompanyDateRangeDBImpl : IContactToCompanyDateRangeDB
    {
        private readonly ServerCluster.Client.IContactToCompanyDateRangeDB _adapter;
        private readonly LargeQueryTransferImpl _largeQuery;

        public ContactToCompanyDateRangeDBImpl(string baseUrl)
        {
            var url = baseUrl + "ContactToCompanyDateRange";
            _adapter = (ServerCluster.Client.IContactToCompanyDateRangeDB)Activator.GetObject(typeof(ServerCluster.Client.IContactToCompanyDateRangeDB), url);
            _largeQuery = new LargeQueryTransferImpl(baseUrl);
        }

        #region IContactToCompanyDateRangeDB Members

        public System.Collections.Generic.IList<ContactToCompanyDateRange> LoadAllByContactId(System.Guid contactId)
        {
            try
            {
                // Exceptions other than LargeQueryException reach the caller.
                return _adapter.LoadAllByContactId(contactId);
            }
            catch (ServerCluster.CustomException.LargeQueryException lqx)
            {
                return _largeQuery.GetList<ContactToCompanyDateRange>(lqx.Message);
            }
        }

        public System.Collections.Generic.IList<ContactToCompanyDateRange> LoadAllByCompanyId(System.Guid companyId)
        {
            try
            {
                return _adapter.LoadAllByCompanyId(companyId);
            }
            catch (ServerCluster.CustomException.LargeQueryException lqx)
            {
                return _largeQuery.GetList<ContactToCompanyDateRange>(lqx.Message);
            }
        }

        /// <summary>
        /// Sends the whole list of ranges for one contact and company pair in a single call.
        /// </summary>
        public void Refresh(System.Guid contactId, System.Guid companyId, System.Collections.Generic.IList<ContactToCompanyDateRange> dateRanges)
        {
            _adapter.Refresh(contactId, companyId, dateRanges);
        }

        #endregion
    }
}
