/*
 * A ticket proxy built entirely on EntityDBImpl, whose only addition is OpeningDate as the
 * DefaultSortField.
 */
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TicketDBImpl : EntityDBImpl<ServerCluster.Client.ITicketDB, Ticket, TicketListView>, ITicketDB
    {
        protected override string DefaultSortField => "OpeningDate";

        public TicketDBImpl(string baseUri): base(baseUri)
        {

        }
    }
}
