using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The client's access to the support tickets.</summary>
    public interface ITicketDB : IEntityDB<Ticket, TicketListView>
    {
    }
}
