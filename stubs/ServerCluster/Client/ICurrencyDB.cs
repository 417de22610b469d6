// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the currencies.</summary>
    public interface ICurrencyDB
    {
        IList<Currency> LoadAll();

        UpdateBag<Currency> Update(UpdateBag<Currency> invoiceCurrencies);
    }
}
