// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the opportunities and their sales totals.</summary>
    public interface IOpportunityDB : IEntityDB<Opportunity, OpportunityListView>
    {
        IList<OpportunityListView> LoadAllListViews(Guid userId, TimeSpan expiryTimeSpan);

        IDictionary<string, decimal> LoadTotalSales(Guid user, IList<DateRange> ranges);

        IDictionary<string, decimal> LoadTotalOpportunitiesByStage(IList<Guid> users, DateRange range);

        IDictionary<string, decimal> LoadTotalSalesByType(IList<Guid> users, DateRange range);

        IDictionary<string, decimal> LoadTotalOpportunitiesByType(IList<Guid> users, DateRange range);

        void DismissPopupReminders(IList<Guid> opportunityIds);

        void Snooze(IList<Guid> opportunityIds, TimeSpan snoozeDuration);

        IList<Guid> LoadAllRelatedContactIds(IList<Guid> opportunityIds);
    }
}
