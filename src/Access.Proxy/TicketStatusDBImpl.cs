/*
 * Forwards ticket-status calls to the remote ticket-status facade through a remoting proxy.
 * LoadAll falls back to the large-query transfer when the server throws LargeQueryException, while
 * IsUsed and Update pass straight through.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TicketStatusDBImpl : ITicketStatusDB
    {
        private readonly ITicketStatusDB _proxy;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;
        public TicketStatusDBImpl(string baseUrl)
        {
            string url = baseUrl + Constants.TICKET_STATUS_FACADE_URI;
            // Activator.GetObject only builds the remoting proxy, and the facade is not contacted
            // until the first call.
            _proxy = (ITicketStatusDB)Activator.GetObject(typeof(ITicketStatusDB), url);
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<TicketStatus> LoadAll()
        {
            try
            {
                return _proxy.LoadAll();
            }
            catch (LargeQueryException exception)
            {
                // The transfer receives the exception message as its only input and returns the
                // status list.
                return _largeQueryTransferImpl.GetList<TicketStatus>(exception.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            return _proxy.IsUsed(id);
        }

        public UpdateBag<TicketStatus> Update(UpdateBag<TicketStatus> ticketStatuses)
        {
            return _proxy.Update(ticketStatuses);
        }

    }
}
