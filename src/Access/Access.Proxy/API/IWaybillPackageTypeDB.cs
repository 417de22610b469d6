/*
 * Loads waybill package types, applies batched changes as an UpdateBag, and checks by id whether a
 * package type is in use.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IWaybillPackageTypeDB
    {
        IList<WaybillPackageType> LoadAll();

        UpdateBag<WaybillPackageType> Update(UpdateBag<WaybillPackageType> waybillPackageTypes);

        bool IsUsed(Guid id);
    }
}
