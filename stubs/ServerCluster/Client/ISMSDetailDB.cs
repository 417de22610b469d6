// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the SMS of conversations.</summary>
    public interface ISMSDetailDB : IObjectDB<SMSDetail>
    {
        ListResponse<SMSDetail> LoadAll(PageSortFilter pageSortFilter);

        SMSInfo Send(SMSSendDetailArgs smsSendDetailArgs);

        void MarkAsRead(IList<Guid> ids);
    }
}
