/*
 * Client-side proxy for company metadata. The constructor gets a remoting proxy for the server's
 * CompanyMeta endpoint, and both members pass their arguments to it and return its result
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
    public class CompanyMetaDBImpl : ICompanyMetaDB
    {
        private readonly ServerCluster.Client.ICompanyMetaDB _db;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="baseUrl">Example: tcp://10.0.0.145:9098/</param>
        public CompanyMetaDBImpl(string baseUrl)
        {
            // Activator.GetObject only builds a remoting proxy, so the server is first contacted
            // on a later call. The service name is added with no separator, so baseUrl needs its
            // trailing slash.
            _db = (ServerCluster.Client.ICompanyMetaDB)Activator.GetObject(typeof(ServerCluster.Client.ICompanyMetaDB), baseUrl + "CompanyMeta");
        }

        #region ICompanyMetaDB Members

        public System.Collections.Generic.IList<ServerCluster.MetaData.CompanyMeta> LoadAll()
        {
            return _db.LoadAll();
        }

        public ServerCluster.Object.UpdateBag<ServerCluster.MetaData.CompanyMeta> Update(ServerCluster.Object.UpdateBag<ServerCluster.MetaData.CompanyMeta> companyMetas)
        {
            return _db.Update(companyMetas);
        }

        #endregion
    }
}
