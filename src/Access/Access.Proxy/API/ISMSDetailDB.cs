/*
 * Pages through SMS detail records under one main SMS id, sends a message built from send
 * arguments, and marks detail records as read by a list of ids.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ISMSDetailDB : IObjectDB<SMSDetail>
    {
        ListResponse<SMSDetail> LoadAll(Guid smsMainId, int pageNumber, int pageSize);

        SMSInfo Send(SMSSendDetailArgs smsSendDetailArgs);

        void MarkAsRead(IList<Guid> ids);
    }
}
