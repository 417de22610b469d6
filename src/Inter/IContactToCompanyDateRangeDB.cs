/*
 * Contract for contact-to-company date ranges, listed by contact or by company. Refresh takes one
 * contact id, one company id and a list of ranges for that pair.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy;

public interface IContactToCompanyDateRangeDB
{
	IList<ContactToCompanyDateRange> LoadAllByContactId(Guid contactId);

	IList<ContactToCompanyDateRange> LoadAllByCompanyId(Guid companyId);

	void Refresh(Guid contactId, Guid companyId, IList<ContactToCompanyDateRange> dateRanges);
}
