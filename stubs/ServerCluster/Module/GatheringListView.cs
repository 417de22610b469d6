// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>One gathering as a row of the gathering list.</summary>
    [Serializable]
    public class GatheringListView : ObjectBase
    {
        public GatheringListView()
        {
        }

        public GatheringListView(Gathering gathering)
        {
            Id = gathering.Id;
            Title = gathering.Title;
        }

        public string Title { get; set; }
    }
}
