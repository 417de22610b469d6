/*
 * Declares gathering storage on top of the generic entity contract and IAsyncDB, adding attendee
 * updates and roster syncing. Long-running calls report AsyncRequestProgress through IProgress and
 * take a CancellationToken, while LoadAll, Get and Update return Tasks instead.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
	public interface IGatheringDB : IEntityDB<Gathering, GatheringListView>, IAsyncDB
	{
		Gathering CreateGathering(GatheringListView gatheringListView, IProgress<AsyncRequestProgress> progress, CancellationToken token);
		/// <summary>
		/// Progress and token are optional here, unlike in CreateGathering and UpdateAttendees.
		/// </summary>
		void DeleteGatherings(IList<GatheringListView> gatheringListViews, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default(CancellationToken));
		IList<GatheringAttendee> UpdateAttendees(IList<GatheringAttendee> attendees, IProgress<AsyncRequestProgress> progress, CancellationToken token);
		Task<IList<GatheringListView>> LoadAll();
		Task<Gathering> Get(Guid gatheringId, CancellationToken token);
		bool HasRelatedGathering(Guid rosterId);
		void SyncFromRoster(Guid gatheringId);
		Task<Gathering> Update(GatheringListView gatheringListView);
	}
}
