/*
 * Client-side access to SMS thread headers, built on the EntityDBImpl base, whose Proxy and
 * BinaryFileTransfer members do most of the work. Contact and company updates, related-SMS scans
 * and file downloads are forwarded as they are. LoadAllUnRead sends one large filtered page
 * request. If the server answers with LargeQueryException, it reads the result through
 * _largeQueryTransferImpl, which is created in the constructor from the same base URI.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
    public class SMSMainDBImpl : EntityDBImpl<ServerCluster.Client.ISMSMainDB, SMSMain, SMSMainListView>, ISMSMainDB
    {
        /// <summary>
        /// Fetches query results the server refuses to return inline; it is used only by
        /// LoadAllUnRead.
        /// </summary>
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;

        public SMSMainDBImpl(string baseUri)
            : base(baseUri)
        {
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUri);
        }

        /// <summary>
        /// Gives the base class the field name it sorts on when no other sort is given.
        /// </summary>
        protected override string DefaultSortField
        {
            get
            {
                return StringResources.Get(13534);
            }
        }
        #region ISMSMainDB Members

        public ListResponse<SMSMainListView> LoadAllUnRead()
        {
            try
            {
                // Page 1 with a page size of 100000 pulls every matching row in one call; rows
                // beyond the 100000th would not be returned.
                var pageSortFilter = new PageSortFilter
                                         {
                                             PageSize = 100000
                                             ,
                                             PageNumber = 1,
                                             Filters =
                                                 new List<Filter>
                                                     {
                                                         new Filter(StringResources.Get(13568), StringResources.Get(13584), FilterOperation.Equal)
                                                     }
                                         };
                return Proxy.LoadAllListView(pageSortFilter);
            }
            catch(LargeQueryException ex)
            {
                // Same ListResponse shape as the direct call, so callers cannot tell which path
                // answered.
                return _largeQueryTransferImpl.GetObject<ListResponse<SMSMainListView>>(ex.Message);
            }
        }

        public string ReadPath(Guid binaryFileId)
        {
            // The returned string comes straight from the download of the given binary file; no
            // SMS lookup is done here.
            return BinaryFileTransfer.DownloadFromServerToClient(binaryFileId);
        }

        public void OnUpdateContact(ServerCluster.Client.ContactLong contactLong)
        {
            Proxy.OnUpdateContact(contactLong);
        }

        public void OnUpdateCompany(ServerCluster.Client.CompanyLong companyLong)
        {
            Proxy.OnUpdateCompany(companyLong);
        }

        public void ScanAndAddRelatedSMSToContact(Guid smsMainOwnerId, Guid contactId, string contactName, IList<PhoneNumber> phoneNumbers)
        {
            Proxy.ScanAndAddRelatedSMSToContact(smsMainOwnerId, contactId, contactName, phoneNumbers);
        }

        public void ScanAndAddRelatedSMSToCompany(Guid smsMainOwnerId, Guid companyId, string companyName, IList<PhoneNumber> phoneNumbers)
        {
            Proxy.ScanAndAddRelatedSMSToCompany(smsMainOwnerId, companyId, companyName, phoneNumbers);
        }

        public void CancelFileUpload()
        {
            // Cancels whatever transfer BinaryFileTransfer currently has running, whether upload
            // or download.
            BinaryFileTransfer.CancelCurrentFileTransfer();
        }
        #endregion
    }
}
