/*
 * Loads ticket statuses, applies batched changes as an UpdateBag, and checks by id whether a
 * status is in use.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITicketStatusDB
    {
        IList<TicketStatus> LoadAll();

        UpdateBag<TicketStatus> Update(UpdateBag<TicketStatus> ticketStatuses);

        bool IsUsed(Guid id);
    }
}
