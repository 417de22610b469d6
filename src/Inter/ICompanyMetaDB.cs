using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy;

/// <summary>
/// Loads all company metadata and writes changes back as one UpdateBag.
/// </summary>
public interface ICompanyMetaDB
{
	IList<CompanyMeta> LoadAll();

	UpdateBag<CompanyMeta> Update(UpdateBag<CompanyMeta> companyMetas);
}
