using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The client's access to the waybills.</summary>
    public interface IWaybillDB : IEntityDB<Waybill, WaybillListView>
    {
    }
}
