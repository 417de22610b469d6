/*
 * Client proxy for waybill package types, backed by the remote object at WaybillPackageType.rem.
 * LoadAll switches to the large-query transfer when the result is too large to return directly.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class WaybillPackageTypeDBImpl : IWaybillPackageTypeDB
    {
        private readonly IWaybillPackageTypeDB real;

        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public WaybillPackageTypeDBImpl(string baseUrl)
        {
            var uri = baseUrl + @"/WaybillPackageType.rem";
            this.real = (IWaybillPackageTypeDB)Activator.GetObject(typeof(IWaybillPackageTypeDB), uri);
            this.largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<WaybillPackageType> LoadAll()
        {
            try
            {
                return this.real.LoadAll();
            }
            catch (LargeQueryException e)
            {
                // On LargeQueryException, the exception's Message is handed to the large-query
                // transfer, which returns the list.
                return largeQueryTransfer.GetList<WaybillPackageType>(e.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            // IsUsed and Update go directly to the remote object; only LoadAll has the fallback.
            return this.real.IsUsed(id);
        }

        public UpdateBag<WaybillPackageType> Update(UpdateBag<WaybillPackageType> waybillPackageTypes)
        {
            return this.real.Update(waybillPackageTypes);
        }
    }
}
