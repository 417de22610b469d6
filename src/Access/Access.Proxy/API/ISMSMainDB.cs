/*
 * Gives access to SMS conversations through the generic entity contracts, adding an unread
 * listing, a path lookup for binary files, and linking of SMS to contacts and companies.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ISMSMainDB: IEntityDB<SMSMain, SMSMainListView>, IEntityDB<SMSMain>, IObjectDB<SMSMain>
    {
        ListResponse<SMSMainListView> LoadAllUnRead();

        string ReadPath(Guid binaryFileId);

        /// <summary>
        /// Update hooks for contacts and companies; each takes the full Long record.
        /// </summary>
        void OnUpdateContact(ContactLong contactLong);

        void OnUpdateCompany(CompanyLong companyLong);

        /// <summary>
        /// The scan methods take the SMS owner id, the target contact or company id and name, and
        /// the phone numbers used for the scan.
        /// </summary>
        void ScanAndAddRelatedSMSToContact(Guid smsOwnerId, Guid contactId, string contactName, IList<PhoneNumber> phoneNumbers);

        void ScanAndAddRelatedSMSToCompany(Guid smsOwnerId,Guid companyId, string companyName, IList<PhoneNumber> phoneNumbers);
    }
}
