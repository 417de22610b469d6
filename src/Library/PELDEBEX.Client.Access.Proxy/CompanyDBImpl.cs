/*
 * Remoting proxy for company data. It forwards calls to the remote company service built from
 * baseUrl. LoadAllCompaniesByUserId is the only list read here that falls back to the large-query
 * transfer client on LargeQueryException. Merging companies and looking a company up by name are
 * scoped to Global.Global.LoginUserId, which is read at call time, so it must be set before these
 * methods are used.
 */
using System;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.Client.Global;

namespace PELDEBEX.Client.Access.Proxy
{
    public class CompanyDBImpl : ICompanyDB
    {
        private readonly PELDEBEX.ServerCluster.Client.ICompanyDB m_companyClient;
        private readonly LargeQueryTransferImpl m_largeQueryTransferDB;

        public CompanyDBImpl(string baseUrl)
        {
            // Creates only the remoting proxy for baseUrl plus the company path; no server call
            // happens here.
            m_companyClient =
                (PELDEBEX.ServerCluster.Client.ICompanyDB)Activator.GetObject(
                typeof(PELDEBEX.ServerCluster.Client.ICompanyDB), baseUrl + ServerURLConst.CompanyDBURL);

            m_largeQueryTransferDB = new LargeQueryTransferImpl(baseUrl);
        }        
                        
        public CompanyLong Read(Guid id)
        {
            CompanyLong company = m_companyClient.Read(id);
            // BusinessEntities is cleared on every company returned by Read, so callers never see
            // that collection through this method.
            company.BusinessEntities = null;
            return company;
        }
        
        public CompanyOwner CompanyFromCompanyId(Guid id)
        {
            return m_companyClient.CompanyFromCompanyId(id);
        }
        
        public IList<CompanyOwner> CompanyFromIds(IList<Guid> ids)
        {
            return m_companyClient.CompanyFromIds(ids);
        }

        public IList<CompanyOwner> LoadAllCompaniesByUserId(Guid userId)
        {
            try
            {
                return m_companyClient.LoadAllCompaniesByUserId(userId);
            }
            catch (LargeQueryException e)
            {
                // An oversized result is fetched through GetCustomList using the exception
                // message, and that list is returned instead.
                return m_largeQueryTransferDB.GetCustomList<CompanyOwner>(e.Message);
            }
        }
        
        public CompanyLong Insert(CompanyLong company)
        {
            return m_companyClient.Insert(company);
        }
        
        public void Update(CompanyLong company)
        {
            m_companyClient.Update(company);
        }

        public void Delete(Guid companyId)
        {
            m_companyClient.Delete(companyId);
        }

        public void SetDisable(Guid[] companyIds, bool ifDisable)
        {
            m_companyClient.SetDisable(companyIds, ifDisable);
        }

        public IList<Guid> GetLastModifiedIds(int maxNumber, Entity owner)
        {
            // The result is whatever list of ids the server returns for this owner and maxNumber,
            // and it is not post-processed here.
            return m_companyClient.GetLastModifiedIds(maxNumber, owner);
        }

        public Guid LoadFirstCreatedCompanyId(IList<Guid> companyIds)
        {
            return m_companyClient.LoadFirstCreatedCompanyId(companyIds);
        }

        public DateTime GetMostRecentCommunication(Guid companyId, ItemDirection direction)
        {
            return m_companyClient.GetMostRecentCommunication(companyId, direction);
        }

        public Guid MergeCompanies(Guid destId, IList<Guid> srcIds)
        {
            // The logged-in user id is added as the first argument, and the Guid returned by the
            // server is passed back unchanged.
            return m_companyClient.MergeCompanies(Global.Global.LoginUserId, destId, srcIds);
        }

        /// <summary>
        /// Returns the server's completion flag for the given request id.
        /// </summary>
        public bool IsMergeCompaniesDone(Guid requestId)
        {
            return m_companyClient.IsMergeCompaniesDone(requestId);
        }

        public CompanyLong LoadCompanyByName(string name)
        {
            // The lookup is scoped to the logged-in user rather than to an argument passed by the
            // caller.
            return m_companyClient.LoadCompanyByName(Global.Global.LoginUserId, name);
        }

        public IList<PhoneNumber> AddPhoneNumbers(Guid companyId, IList<PhoneNumber> newPhoneNumbers)
        {
            return m_companyClient.AddPhoneNumbers(companyId, newPhoneNumbers);
        }
    }
}
