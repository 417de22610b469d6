/*
 * Loads all tax records and applies batched changes, which are passed in and returned as an
 * UpdateBag.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITaxDB
    {
        IList<Tax> LoadAll();

        UpdateBag<Tax> Update(UpdateBag<Tax> taxes);
    }
}
