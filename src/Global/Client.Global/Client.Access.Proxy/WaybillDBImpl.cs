/*
 * Waybill data access built on EntityDBImpl with the remoting contract, entity and list-view
 * types. It only adds ShippingDate as the default sort field.
 */
using PELDEBEX.ServerCluster.Client;


namespace PELDEBEX.Client.Access.Proxy
{
    using PELDEBEX.ServerCluster.Module;

    public class WaybillDBImpl : EntityDBImpl<ServerCluster.Client.IWaybillDB, Waybill, WaybillListView>, IWaybillDB
    {
        protected override string DefaultSortField
        {
            get
            {
                return "ShippingDate";
            }
        }

        public WaybillDBImpl(string baseUri)
            : base(baseUri)
        {
        }
    }
}
