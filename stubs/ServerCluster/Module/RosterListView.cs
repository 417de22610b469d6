// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>One roster as a row of the roster list.</summary>
    [Serializable]
    public class RosterListView : ObjectBase
    {
        public RosterListView()
        {
        }

        public RosterListView(Roster roster)
        {
            Id = roster.Id;
            Name = roster.Name;
        }

        public string Name { get; set; }
    }
}
