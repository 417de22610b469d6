using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Module;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class RosterAndGatheringTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public RosterAndGatheringTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void RostersAndGatheringsAreKeptRenamedListedAndDeleted()
        {
            var rosters = new RosterDBImpl(_baseUrl);
            // The element at index 1 of what the round returns is the one renamed and read back
            // below.
            var roster = Jobs.SaveReadUpdateListDelete(rosters, () => rosters.LoadAll().Result.Select(view => view.Id),
                item => rosters.Delete(new List<RosterListView> { new RosterListView(item) }))[1];
            roster.Name = "Board";
            Assert.Equal("Board", rosters.Update(roster).Name);
            Assert.Equal("Board", rosters.Get(roster.Id, true, default).Name);
            // Exactly one roster is expected to be left once the round is over.
            Assert.Equal("Board", rosters.LoadAll().Result.Single().Name);
            Assert.NotNull(rosters.CreateContactRoster("New", new List<Guid> { Guid.NewGuid() }, null, default));

            var gatherings = new GatheringDBImpl(_baseUrl);
            var gathering = Jobs.SaveReadUpdateListDelete(gatherings, () => gatherings.LoadAll().Result.Select(view => view.Id),
                item => gatherings.Delete(new List<GatheringListView> { new GatheringListView(item) }))[1];
            gathering.Title = "Meeting";
            Assert.Equal("Meeting", gatherings.Update(gathering).Title);
            // Get returns a wrapper, and its Result holds the gathering.
            Assert.Equal("Meeting", gatherings.Get(gathering.Id, default).Result.Title);
            Assert.NotNull(gatherings.CreateGathering(new GatheringListView { Title = "Next" }));
        }
    }
}
