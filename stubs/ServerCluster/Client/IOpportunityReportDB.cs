// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's opportunity report, built as an asynchronous request.</summary>
    public interface IOpportunityReportDB
    {
        Guid BeginCreateReport(DateTime? modifiedOnFrom, DateTime? modifiedOnTo, DateTime? expiryDateFrom, DateTime? expiryDateTo);

        CustomReport EndCreateReport(Guid requestId);

        AsyncRequestProgress GetProgress(Guid requestId);
    }
}
