/*
 * Client proxy for waybill discounts. Calls go to the remote object at WaybillDiscount.rem, and a
 * list too large to return directly is fetched through the large-query transfer instead.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class WaybillDiscountDBImpl : IWaybillDiscountDB
    {
        private readonly IWaybillDiscountDB real;

        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public WaybillDiscountDBImpl(string baseUrl)
        {
            var uri = baseUrl + @"/WaybillDiscount.rem";
            this.real = (IWaybillDiscountDB)Activator.GetObject(typeof(IWaybillDiscountDB), uri);
            this.largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<WaybillDiscount> LoadAll()
        {
            try
            {
                return this.real.LoadAll();
            }
            catch (LargeQueryException e)
            {
                // When the server throws LargeQueryException, the full list is read by passing the
                // exception's Message to the large-query transfer.
                return largeQueryTransfer.GetList<WaybillDiscount>(e.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            // IsUsed and Update are forwarded straight to the remote object, with no fallback.
            return this.real.IsUsed(id);
        }

        public UpdateBag<WaybillDiscount> Update(UpdateBag<WaybillDiscount> waybillDiscounts)
        {
            return this.real.Update(waybillDiscounts);
        }
    }
}
