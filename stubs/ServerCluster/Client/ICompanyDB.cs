// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for companies.</summary>
    public interface ICompanyDB
    {
        CompanyLong Read(Guid id);

        CompanyOwner CompanyFromCompanyId(Guid id);

        IList<CompanyOwner> CompanyFromIds(IList<Guid> ids);

        IList<CompanyOwner> LoadAllCompaniesByUserId(Guid userId);

        CompanyLong Insert(CompanyLong company);

        void Update(CompanyLong company);

        void Delete(Guid companyId);

        void SetDisable(Guid[] companyIds, bool ifDisable);

        IList<Guid> GetLastModifiedIds(int maxNumber, Object.Entity owner);

        Guid LoadFirstCreatedCompanyId(IList<Guid> companyIds);

        DateTime GetMostRecentCommunication(Guid companyId, ItemDirection direction);

        Guid MergeCompanies(Guid userId, Guid destId, IList<Guid> srcIds);

        bool IsMergeCompaniesDone(Guid requestId);

        CompanyLong LoadCompanyByName(Guid userId, string name);

        IList<PhoneNumber> AddPhoneNumbers(Guid companyId, IList<PhoneNumber> newPhoneNumbers);
    }
}
