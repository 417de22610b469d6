/*
 * Thin remoting proxy for a catalog store that keeps one Guid value per Guid key within each
 * CatalogType. Store, Retrieve and Delete each pass straight to the remote object created in the
 * constructor.
 */
using System;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
namespace PELDEBEX.Client.Access.Proxy
{
    public class CatalogStoreImpl : ICatalogStore
    {
        private readonly PELDEBEX.ServerCluster.Client.ICatalogStore m_catalogStoreClient;

        public CatalogStoreImpl(string baseUrl)
        {
            m_catalogStoreClient =
                (PELDEBEX.ServerCluster.Client.ICatalogStore)Activator.GetObject(
                typeof(PELDEBEX.ServerCluster.Client.ICatalogStore), baseUrl + ServerURLConst.CatalogStoreURL);
        }

        public void Store(CatalogType catalog, Guid key, Guid value)
        {
            m_catalogStoreClient.Store(catalog, key, value);
        }

        public Guid? Retrieve(CatalogType catalog, Guid key)
        {
            // There is no local cache, so each lookup is a server round trip, and the nullable
            // result is returned as the server gives it.
            return m_catalogStoreClient.Retrieve(catalog, key);
        }

        public void Delete(CatalogType catalog, Guid key)
        {
            m_catalogStoreClient.Delete(catalog, key);
        }
    }
}
