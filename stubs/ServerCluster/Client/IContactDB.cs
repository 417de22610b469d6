// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for contacts.</summary>
    public interface IContactDB
    {
        ContactLong Read(Guid id);

        ContactOwner ContactFromContactId(Guid id);

        IList<ContactOwner> ContactFromIds(IList<Guid> ids);

        IList<ContactOwner> LoadAllContactsByUserId(Guid userId);

        ContactLong Insert(ContactLong contact);

        void Update(ContactLong contact);

        void Delete(Guid id);

        Guid ReadContactIdFromUserId(Guid userId, Guid contactUserId);

        void SetDisable(Guid[] contactIds, bool ifDisable);

        DateTime GetMostRecentCommunication(Guid id, ItemDirection direction);

        IList<Guid> GetLastModifiedIds(int maxNumber, Object.Entity owner);

        IList<ContactSyncHeader> LoadAllContactHeaders(Guid userId, DateTime lastModifiedTime);

        IList<ContactSyncHeader> LoadAllContactHeaders(Guid userId, IList<Guid> idList);

        Guid MergeContacts(Guid userId, Guid destId, IList<Guid> srcIds);

        bool IsMergeContactsDone(Guid requestId);

        IList<PortfolioContact> LoadAllPortfolioContacts(Guid categoryId);

        ContactLong LoadContactByEmailAddress(Guid userId, string emailAddress);

        IList<ContactListView> LoadAllByBirthday(Guid userId, bool isIncludeShared);

        IList<PhoneNumber> AddPhoneNumbers(Guid contactId, IList<PhoneNumber> newPhoneNumbers);
    }
}
