// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's key-value store of catalogs.</summary>
    public interface ICatalogStore
    {
        void Store(CatalogType catalog, Guid key, Guid value);

        Guid? Retrieve(CatalogType catalog, Guid key);

        void Delete(CatalogType catalog, Guid key);
    }
}
