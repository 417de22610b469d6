// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for gatherings; long jobs run as asynchronous requests.</summary>
    public interface IGatheringDB : IEntityDB<Gathering, GatheringListView>
    {
        Guid BeginCreateGathering(GatheringListView gatheringListView);

        Gathering EndCreateGathering(Guid requestId);

        Guid BeginDeleteGatherings(IList<GatheringListView> gatheringListViews);

        GatheringListView Update(GatheringListView gatheringListView);

        Guid BeginUpdateAttendees(IList<GatheringAttendee> attendees);

        IList<GatheringAttendee> EndUpdateAttendees(Guid requestId);

        ListResponse<GatheringListView> LoadAll(PageSortFilter pageSortFilter);

        bool HasRelatedGathering(Guid rosterId);

        void SyncFromRoster(Guid gatheringId);

        void Cancel(Guid requestId);

        AsyncRequestProgress GetProgress(Guid requestId);

        void EndRequest(Guid requestId);
    }
}
