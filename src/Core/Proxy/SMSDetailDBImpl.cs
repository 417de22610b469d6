/*
 * Client-side access to the SMS lines of one thread, backed by two remote handles. The constructor
 * binds _smsDetailDB to an endpoint made from baseUrl plus a resource suffix; LoadAll and Send use
 * that handle, while MarkAsRead goes through the Proxy supplied by the base class. LoadAll asks
 * for a page in descending order of the sort field and then reverses it, so callers always get
 * ascending order. When the server raises LargeQueryException, the page is fetched through
 * _largeQueryTransferImpl instead and reversed the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class SMSDetailDBImpl : ObjectDBImpl<ServerCluster.Client.ISMSDetailDB, SMSDetail>, ISMSDetailDB
    {
        /// <summary>
        /// Remoting handle to the detail service, separate from the base class's Proxy; LoadAll and
        /// Send go through it.
        /// </summary>
        private readonly ServerCluster.Client.ISMSDetailDB _smsDetailDB;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;

        public SMSDetailDBImpl(string baseUrl)
            : base(baseUrl)
        {
            var url = baseUrl + StringResources.Get(13460);
            // Activator.GetObject only builds a transparent remoting proxy, so a bad URL surfaces
            // on the first remote call rather than here.
            _smsDetailDB =
                (ServerCluster.Client.ISMSDetailDB)
                Activator.GetObject(typeof (ServerCluster.Client.ISMSDetailDB), url);
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }
        #region ISMSDetailDB Members

        public ListResponse<SMSDetail> LoadAll(Guid smsMainId, int pageNumber, int pageSize)
        {
            try
            {
                var pageSortFilter = new PageSortFilter
                                         {
                                             PageSize = pageSize,
                                             PageNumber = pageNumber,
                                             Filters = new List<Filter> { new Filter(StringResources.Get(13496), smsMainId.ToString(), FilterOperation.Equal) },
                                             // must sort by serialnumber
                                             // otherwise sms text order will change
                                             Sorters = new List<Sorter> { new Sorter(StringResources.Get(13518), SortDirection.DESC) }
                                         };
                // With a descending sort, page 1 holds the last rows: 25 rows at page size 10
                // gives page 1 as rows 25..16, which the reverse below returns as 16..25.
                var result = _smsDetailDB.LoadAll(pageSortFilter);
                // reverse from DESC to ASC
                return new ListResponse<SMSDetail>(result.Data.Reverse().ToList(), result.Total);
            }
            catch(LargeQueryException ex)
            {
                // The exception message is passed to the transfer helper, which returns the same
                // ListResponse shape; it is reversed too, so both paths give ascending order.
                var result = _largeQueryTransferImpl.GetObject<ListResponse<SMSDetail>>(ex.Message);
                return new ListResponse<SMSDetail>(result.Data.Reverse().ToList(), result.Total);
            }
        }

        public SMSInfo Send(SMSSendDetailArgs smsSendDetailArgs)
        {
            return _smsDetailDB.Send(smsSendDetailArgs);
        }

        public void MarkAsRead(IList<Guid> ids)
        {
            Proxy.MarkAsRead(ids);
        }
        #endregion

    }
}
