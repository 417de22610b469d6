/*
 * Client proxy for waybill statuses, backed by the remote object at WaybillStatus.rem. LoadAll
 * retrieves oversized results through the large-query transfer instead of failing.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class WaybillStatusDBImpl : IWaybillStatusDB
    {
        private readonly IWaybillStatusDB real;

        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public WaybillStatusDBImpl(string baseUrl)
        {
            var uri = baseUrl + @"/WaybillStatus.rem";
            this.real = (IWaybillStatusDB)Activator.GetObject(typeof(IWaybillStatusDB), uri);
            this.largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<WaybillStatus> LoadAll()
        {
            try
            {
                return this.real.LoadAll();
            }
            catch (LargeQueryException e)
            {
                // LargeQueryException is not rethrown; its Message is used to fetch the list
                // through the large-query transfer.
                return largeQueryTransfer.GetList<WaybillStatus>(e.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            // IsUsed and Update are forwarded unchanged to the remote object.
            return this.real.IsUsed(id);
        }

        public UpdateBag<WaybillStatus> Update(UpdateBag<WaybillStatus> waybillStatuses)
        {
            return this.real.Update(waybillStatuses);
        }
    }
}
