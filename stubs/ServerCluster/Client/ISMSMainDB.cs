// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for SMS conversations.</summary>
    public interface ISMSMainDB : IEntityDB<SMSMain, SMSMainListView>
    {
        void OnUpdateContact(ContactLong contactLong);

        void OnUpdateCompany(CompanyLong companyLong);

        void ScanAndAddRelatedSMSToContact(Guid smsMainOwnerId, Guid contactId, string contactName, IList<PhoneNumber> phoneNumbers);

        void ScanAndAddRelatedSMSToCompany(Guid smsMainOwnerId, Guid companyId, string companyName, IList<PhoneNumber> phoneNumbers);
    }
}
