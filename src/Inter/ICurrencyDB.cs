/*
 * Contract that loads currencies and saves changes in bulk through an UpdateBag.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy;

public interface ICurrencyDB
{
	IList<Currency> LoadAll();

	UpdateBag<Currency> Update(UpdateBag<Currency> invoiceCurrencies);
}
