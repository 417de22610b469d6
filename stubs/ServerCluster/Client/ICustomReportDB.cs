// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's custom reports, built as asynchronous requests.</summary>
    public interface ICustomReportDB
    {
        Guid BeginCreateTaskWithLatestActivitiesReport();

        IList<TaskWithLatestActivitiesReport> EndCreateTaskWithLatestActivitiesReport(Guid requestId);

        AsyncRequestProgress GetProgress(Guid requestId);
    }
}
