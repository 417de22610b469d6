/*
 * Loads waybill service types, applies batched changes as an UpdateBag, and checks by id whether a
 * service type is in use.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IWaybillServiceTypeDB
    {
        IList<WaybillServiceType> LoadAll();

        UpdateBag<WaybillServiceType> Update(UpdateBag<WaybillServiceType> waybillServiceTypes);

        bool IsUsed(Guid id);
    }
}
