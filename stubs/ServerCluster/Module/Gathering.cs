// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>An event that gathers people, and its attendees.</summary>
    [Serializable]
    public class Gathering : EntityBase, IBinaryObjectCount
    {
        public Gathering()
        {
        }

        public Gathering(GatheringListView gatheringListView)
        {
            Id = gatheringListView.Id;
            Title = gatheringListView.Title;
        }

        public string Title { get; set; }

        public IList<GatheringAttendee> Attendees { get; set; } = new List<GatheringAttendee>();

        public int Count => Attendees?.Count ?? 0;
    }
}
