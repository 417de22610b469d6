using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
	/// <summary>
	/// Adds reporting totals and reminder handling on top of the opportunity entity calls.
	/// </summary>
	public interface IOpportunityDB : IEntityDB<Opportunity, OpportunityListView>
	{
		/// <summary>
		/// Filters by user and an expiry window given as a TimeSpan, not as dates.
		/// </summary>
		IList<OpportunityListView> LoadAllListViews(Guid userId, TimeSpan expiryTimeSpan);
		/// <summary>
		/// Takes one user and many ranges, while the totals below take many users and one range.
		/// </summary>
		IDictionary<String, Decimal> LoadTotalSales(Guid user, IList<DateRange> ranges);
		/// <summary>
		/// Sums are decimal values keyed by string.
		/// </summary>
		IDictionary<String, Decimal> LoadTotalOpportunitiesByStage(IList<Guid> users, DateRange range);
		/// <summary>
		/// Takes many users and one range, like LoadTotalOpportunitiesByStage.
		/// </summary>
		IDictionary<String, Decimal> LoadTotalSalesByType(IList<Guid> users, DateRange range);
		/// <summary>
		/// Takes many users and one range, like LoadTotalSalesByType.
		/// </summary>
		IDictionary<String, Decimal> LoadTotalOpportunitiesByType(IList<Guid> users, DateRange range);


		/// <summary>
		/// Dismiss popup reminder of opportunities
		/// </summary>
		/// <param name="opportunityIds"></param>
		void DismissPopupReminders(IList<Guid> opportunityIds);

		/// <summary>
		/// Snooze opportunities until snoozeDuration
		/// </summary>
		/// <param name="opportunityIds"></param>
		/// <param name="snoozeDuration"></param>
		void Snooze(IList<Guid> opportunityIds, TimeSpan snoozeDuration);

		/// <summary>
		/// Get all the contact ids related to the given opportunities
		/// </summary>
		/// <param name="opportunityIds">list of ids of opportunities</param>
		/// <returns>all the contact ids related to the given opportunities</returns>
		IList<Guid> LoadAllRelatedContactIds(IList<Guid> opportunityIds);
	}
}
