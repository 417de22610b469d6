/*
 * Contract for company records. It reads full or owner views by id or by id list, lists companies
 * per user, inserts, updates and deletes, and disables or re-enables in bulk. It also gives the
 * most recent communication per direction and recently modified ids capped by a count, looks
 * companies up by name or by earliest creation, merges them, and adds phone numbers.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy;

public interface ICompanyDB
{
	CompanyLong Read(Guid id);

	CompanyOwner CompanyFromCompanyId(Guid id);

	IList<CompanyOwner> CompanyFromIds(IList<Guid> ids);

	IList<CompanyOwner> LoadAllCompaniesByUserId(Guid userId);

	CompanyLong Insert(CompanyLong company);

	void Update(CompanyLong company);

	void Delete(Guid id);

	void SetDisable(Guid[] ids, bool ifDisable);

	DateTime GetMostRecentCommunication(Guid id, ItemDirection direction);

	IList<Guid> GetLastModifiedIds(int maxNumber, Entity owner);

	Guid LoadFirstCreatedCompanyId(IList<Guid> companyIds);

	/// <summary>
	/// MergeCompanies returns a Guid, and IsMergeCompaniesDone takes a request Guid and returns a
	/// bool, so the two calls work as a pair for checking on a merge.
	/// </summary>
	Guid MergeCompanies(Guid destId, IList<Guid> srcIds);

	bool IsMergeCompaniesDone(Guid requestId);

	CompanyLong LoadCompanyByName(string name);

	/// <summary>
	/// Takes the new phone numbers and returns a PhoneNumber list for the company.
	/// </summary>
	IList<PhoneNumber> AddPhoneNumbers(Guid companyId, IList<PhoneNumber> newPhoneNumbers);
}
