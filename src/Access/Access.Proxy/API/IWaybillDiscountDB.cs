/*
 * Loads waybill discounts, applies batched changes as an UpdateBag, and checks by id whether a
 * discount is in use.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IWaybillDiscountDB
    {
        IList<WaybillDiscount> LoadAll();

        UpdateBag<WaybillDiscount> Update(UpdateBag<WaybillDiscount> waybillDiscount);

        bool IsUsed(Guid id);
    }
}
