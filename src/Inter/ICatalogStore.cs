/*
 * Contract for a Guid-to-Guid map split by catalog type. The nullable result of Retrieve lets it
 * report a missing key.
 */
using System;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.Client.Access.Proxy;

public interface ICatalogStore
{
	void Store(CatalogType catalog, Guid key, Guid value);

	Guid? Retrieve(CatalogType catalog, Guid key);

	void Delete(CatalogType catalog, Guid key);
}
