// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the spans of dates in which contacts worked for companies.</summary>
    public interface IContactToCompanyDateRangeDB
    {
        IList<ContactToCompanyDateRange> LoadAllByContactId(Guid contactId);

        IList<ContactToCompanyDateRange> LoadAllByCompanyId(Guid companyId);

        void Refresh(Guid contactId, Guid companyId, IList<ContactToCompanyDateRange> dateRanges);
    }
}
