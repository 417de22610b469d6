/*
 * Loads ticket categories, applies batched changes as an UpdateBag, and checks by id whether a
 * category is in use.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITicketCategoryDB
    {
        IList<TicketCategory> LoadAll();

        UpdateBag<TicketCategory> Update(UpdateBag<TicketCategory> ticketCategories);

        bool IsUsed(Guid id);
    }
}
