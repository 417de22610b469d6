/*
 * Loads waybill statuses, applies batched changes as an UpdateBag, and checks by id whether a
 * status is in use.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IWaybillStatusDB
    {
        IList<WaybillStatus> LoadAll();

        UpdateBag<WaybillStatus> Update(UpdateBag<WaybillStatus> waybillStatuses);

        bool IsUsed(Guid id);
    }
}
