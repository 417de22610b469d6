/*
 * Client proxy for waybill service types, backed by the remote object at WaybillServiceType.rem.
 * LoadAll falls back to the large-query transfer when the server signals a result too large to
 * return directly.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class WaybillServiceTypeDBImpl : IWaybillServiceTypeDB
    {
        private readonly IWaybillServiceTypeDB real;

        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public WaybillServiceTypeDBImpl(string baseUrl)
        {
            var uri = baseUrl + @"/WaybillServiceType.rem";
            this.real = (IWaybillServiceTypeDB)Activator.GetObject(typeof(IWaybillServiceTypeDB), uri);
            this.largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<WaybillServiceType> LoadAll()
        {
            try
            {
                return this.real.LoadAll();
            }
            catch (LargeQueryException e)
            {
                // The exception's Message is passed to the large-query transfer, which fetches the
                // complete list.
                return largeQueryTransfer.GetList<WaybillServiceType>(e.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            // IsUsed and Update are plain pass-throughs to the remote object without any fallback.
            return this.real.IsUsed(id);
        }

        public UpdateBag<WaybillServiceType> Update(UpdateBag<WaybillServiceType> waybillServiceTypes)
        {
            return this.real.Update(waybillServiceTypes);
        }
    }
}
