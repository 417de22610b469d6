/*
 * Forwards ticket-category calls to the remote ticket-category facade through a remoting proxy.
 * LoadAll falls back to the large-query transfer when the server throws LargeQueryException, while
 * IsUsed and Update pass straight through to the server.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TicketCategoryDBImpl : ITicketCategoryDB
    {
        private readonly ITicketCategoryDB _proxy;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;

        public TicketCategoryDBImpl(string baseUrl)
        {
            string url = baseUrl + Constants.TICKET_CATEGORY_FACADE_URI;
            _proxy = (ITicketCategoryDB)Activator.GetObject(typeof(ITicketCategoryDB), url);
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<TicketCategory> LoadAll()
        {
            try
            {
                return _proxy.LoadAll();
            }
            catch (LargeQueryException exception)
            {
                // The transfer receives the exception message as its only input and returns the
                // category list in place of the direct reply.
                return _largeQueryTransferImpl.GetList<TicketCategory>(exception.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            // Any exception from the remote call reaches the caller unchanged, with no fallback.
            return _proxy.IsUsed(id);
        }

        public UpdateBag<TicketCategory> Update(UpdateBag<TicketCategory> ticketCategories)
        {
            return _proxy.Update(ticketCategories);
        }
    }
}
