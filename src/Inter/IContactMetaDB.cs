/*
 * Contract that loads contact metadata and saves changes as an UpdateBag, returning an UpdateBag
 * after the update.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy;

public interface IContactMetaDB
{
	IList<ContactMeta> LoadAll();

	UpdateBag<ContactMeta> Update(UpdateBag<ContactMeta> contactMetas);
}
