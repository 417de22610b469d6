/*
 * Contract for contact records that parallels the company store. It covers reads by id or id list,
 * per-user lists, insert, update, delete, bulk disable, recent communication, recently modified
 * ids, merges and adding phone numbers. On top of that it adds upload progress and cancellation,
 * lookups by email address or by birthday, portfolio contacts per category, the owned system
 * contact id, and sync headers selected by time or by id list.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy;

public interface IContactDB
{
	ContactLong Read(Guid id);

	ContactOwner ContactFromContactId(Guid id);

	IList<ContactOwner> ContactFromIds(IList<Guid> ids);

	IList<ContactOwner> LoadAllContactsByUserId(Guid userId);

	ContactLong Insert(ContactLong contact);

	void Update(ContactLong contact);

	void Delete(Guid contactId);

	event EventHandler<FileTransferEventArgs> OnProgress;

	void CancelFileUpload();

	/// <summary>
	/// Takes both a user id and a contact id and returns a single contact Guid.
	/// </summary>
	Guid ReadContactIdFromUserId(Guid userId, Guid contactId);

	Guid GetOwnedSystemContactId();

	void SetDisable(Guid[] contactIds, bool ifDisable);

	DateTime GetMostRecentCommunication(Guid id, ItemDirection direction);

	IList<Guid> GetLastModifiedIds(int maxNumber, Entity owner);

	/// <summary>
	/// The two LoadAllContactHeaders overloads select headers either by a last-modified time or by
	/// an explicit list of ids.
	/// </summary>
	IList<ContactSyncHeader> LoadAllContactHeaders(Guid userId, DateTime lastModifiedTime);

	IList<ContactSyncHeader> LoadAllContactHeaders(Guid userId, IList<Guid> idList);

	/// <summary>
	/// Follows the same merge pattern as companies: the returned Guid pairs with
	/// IsMergeContactsDone, which takes a request id.
	/// </summary>
	Guid MergeContacts(Guid destId, IList<Guid> srcIds);

	bool IsMergeContactsDone(Guid requestId);

	IList<PortfolioContact> LoadAllPortfolioContacts(Guid categoryId);

	ContactLong LoadContactByEmailAddress(string emailAddress);

	/// <summary>
	/// Takes a user id and a flag, and returns list-view rows instead of full contact records.
	/// </summary>
	IList<ContactListView> LoadAllByBirthday(Guid userId, bool isIncludeShared);

	IList<PhoneNumber> AddPhoneNumbers(Guid contactId, IList<PhoneNumber> newPhoneNumbers);
}
