// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A named list of contacts or companies and its members.</summary>
    [Serializable]
    public class Roster : EntityBase, IBinaryObjectCount
    {
        public Roster()
        {
        }

        public Roster(RosterListView rosterListView)
        {
            Id = rosterListView.Id;
            Name = rosterListView.Name;
        }

        public string Name { get; set; }

        public IList<RosterMember> Members { get; set; } = new List<RosterMember>();

        public int Count => Members?.Count ?? 0;
    }
}
