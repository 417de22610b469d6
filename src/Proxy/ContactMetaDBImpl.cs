/*
 * Client-side proxy for contact metadata. The constructor gets a remoting proxy for the
 * ContactMeta endpoint, and LoadAll and Update pass their arguments straight to it and return what
 * it gives back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ContactMetaDBImpl : IContactMetaDB
    {
        private readonly ServerCluster.Client.IContactMetaDB _db;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="baseUrl">Example: tcp://10.0.0.145:9098/</param>
        public ContactMetaDBImpl(string baseUrl)
        {
            // No server contact happens here, only on the first call. The name is added with no
            // separator, so baseUrl must end in a slash.
            _db = (ServerCluster.Client.IContactMetaDB)Activator.GetObject(typeof(ServerCluster.Client.IContactMetaDB), baseUrl + "ContactMeta");
        }

        #region IContactMetaDB Members

        public System.Collections.Generic.IList<ServerCluster.MetaData.ContactMeta> LoadAll()
        {
            return _db.LoadAll();
        }

        public ServerCluster.Object.UpdateBag<ServerCluster.MetaData.ContactMeta> Update(ServerCluster.Object.UpdateBag<ServerCluster.MetaData.ContactMeta> contactMetas)
        {
            return _db.Update(contactMetas);
        }

        #endregion
    }
}
