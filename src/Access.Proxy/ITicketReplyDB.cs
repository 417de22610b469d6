using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The client's access to the replies to support tickets, which uploads their attached files.</summary>
    public interface ITicketReplyDB : IObjectDB<TicketReply>
    {
        TicketReply Save(TicketReply ticketReply, string filePath);
    }
}
