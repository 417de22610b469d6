using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Search;
using PELDEBEX.Utils.Common;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>Keeps each progress the request reports, as it comes.</summary>
    public sealed class SeenProgress : IProgress<AsyncRequestProgress>
    {
        /// <summary>
        /// Gets one entry per Report call, in the order received. Tests compare the whole sequence,
        /// so a repeated or skipped poll shows up as a mismatch.
        /// </summary>
        public List<int> Percentages { get; } = new List<int>();

        /// <summary>
        /// Runs after the percentage is recorded, so a handler that cancels still leaves the report
        /// that triggered it in Percentages.
        /// </summary>
        public Action<AsyncRequestProgress> OnReport { get; set; }

        public void Report(AsyncRequestProgress value)
        {
            Percentages.Add(value.Percentage);
            OnReport?.Invoke(value);
        }
    }

    public class SearchTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public SearchTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void SearchWaitsForTheRequestToBeDoneThenReturnsTheResponse()
        {
            var watch = Stopwatch.StartNew();
            var response = new SearchServerImpl(_baseUrl).Search(new SearchRequest());

            Assert.NotNull(response);
            // The client must keep polling until the fourth GetProgress reports completion. 550 ms
            // is the least time the test accepts for those polls, so a response returned right
            // after the first poll fails here.
            Assert.True(watch.ElapsedMilliseconds >= 550, $"answered after {watch.ElapsedMilliseconds} ms, before the 4th poll");
        }

        [Fact]
        public void CancelMakesTheServerForgetTheRequest()
        {
            var search = new SearchServerImpl(_baseUrl);
            var requestId = Guid.NewGuid();

            Assert.Equal(25, search.GetProgress(requestId).Percentage);
            Assert.Equal(50, search.GetProgress(requestId).Percentage);
            search.Cancel(requestId);
            // Cancel removed the count, so counting starts again and this poll is again 1 of 4,
            // which is 25%.
            Assert.Equal(25, search.GetProgress(requestId).Percentage);
        }
    }

    public class ReportTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public ReportTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void EveryReportReturnsItsResultAfterProgressUpToDone()
        {
            var none = CancellationToken.None;
            var reports = new Dictionary<string, Func<IProgress<AsyncRequestProgress>, object>>
            {
                ["contact"] = p => new ContactReportDBImpl(_baseUrl).CreateReport(p, none),
                ["custom"] = p => new CustomReportDBImpl(_baseUrl).CreateTaskWithLatestActivitiesReport(p, none),
                ["custom 1"] = p => new CustomReport1DBImpl(_baseUrl).CreateReport(p, none),
                ["custom 2"] = p => new CustomReport2DBImpl(_baseUrl).CreateReport(p, none),
                ["project"] = p => new ProjectReportDBImpl(_baseUrl).CreateReport(p, none),
                ["task"] = p => new TaskReportDBImpl(_baseUrl).CreateReport(p, none),
                ["invoice"] = p => new InvoiceReportDBImpl(_baseUrl).CreateReport(p, none),
                ["opportunity"] = p => new OpportunityReportDBImpl(_baseUrl).CreateReport(null, DateTime.Today, null, null, p, none),
                ["document category sync"] = p =>
                {
                    new DocumentCategoryDBImpl(_baseUrl).Sync(p, none);
                    // Sync returns nothing, so a non-null value stands in for its result and lets
                    // the null check in AssertEachRunsToDone pass.
                    return string.Empty;
                },
            };

            AssertEachRunsToDone(reports);
        }

        [Fact]
        public void GatheringRosterAndQuickBooksRequestsRunToDone()
        {
            var none = CancellationToken.None;
            var gatherings = new GatheringDBImpl(_baseUrl);
            var rosters = new RosterDBImpl(_baseUrl);
            var ids = new List<Guid> { Guid.NewGuid() };
            var listViews = new List<RosterListView> { new RosterListView { Id = Guid.NewGuid(), Name = "A" } };
            var requests = new Dictionary<string, Func<IProgress<AsyncRequestProgress>, object>>
            {
                ["create gathering"] = p => gatherings.CreateGathering(new GatheringListView { Title = "Meeting" }, p, none),
                ["update attendees"] = p => gatherings.UpdateAttendees(new List<GatheringAttendee> { new GatheringAttendee { Id = Guid.NewGuid() } }, p, none),
                ["delete gatherings"] = p => Done(() => gatherings.DeleteGatherings(new List<GatheringListView>(), p, none)),
                ["create contact roster"] = p => rosters.CreateContactRoster("A", ids, p, none),
                ["create company roster"] = p => rosters.CreateCompanyRoster("B", ids, p, none),
                ["add contacts"] = p => rosters.AddContactToRoster(ids[0], ids, p, none),
                ["add companies"] = p => rosters.AddCompanyToRoster(ids[0], ids, p, none),
                ["merge"] = p => rosters.Merge("C", listViews, p, none),
                ["update members"] = p => rosters.UpdateRosterMembers(new List<RosterMember> { new RosterMember { Id = Guid.NewGuid() } }, p, none),
                ["remove members"] = p => Done(() => rosters.RemoveRosterMembers(new List<RosterMember>(), p, none)),
                ["sync members"] = p => Done(() => rosters.SyncRosterMembers(ids[0], ids, p, none)),
                ["delete rosters"] = p => Done(() => rosters.DeleteRosters(listViews, p, none)),
            };

            AssertEachRunsToDone(requests);

            var quickBooks = new QuickBooksSyncDBImpl(_baseUrl);
            quickBooks.ForceSync();
            Assert.Equal(0, quickBooks.GetProgressList(0).LastId);
            quickBooks.Cancel();
        }

        [Fact]
        public void ACancelledTokenStopsTheWait()
        {
            using (var source = new CancellationTokenSource())
            {
                var progress = new SeenProgress { OnReport = _ => source.Cancel() };

                // The first report (25%) cancels the token, and the client must notice this before
                // it polls again, so exactly one percentage is recorded. ThrowsAny also accepts
                // subclasses such as TaskCanceledException.
                Assert.ThrowsAny<OperationCanceledException>(() => new ContactReportDBImpl(_baseUrl).CreateReport(progress, source.Token));
                Assert.Equal(new[] { 25 }, progress.Percentages);
            }
        }

        /// <summary>
        /// Wraps requests that return void so that they yield a non-null result, as
        /// AssertEachRunsToDone requires.
        /// </summary>
        private static object Done(Action request)
        {
            request();
            return string.Empty;
        }

        private static void AssertEachRunsToDone(Dictionary<string, Func<IProgress<AsyncRequestProgress>, object>> requests)
        {
            foreach (var request in requests)
            {
                var progress = new SeenProgress();
                Assert.True(request.Value(progress) != null, request.Key + " gave no result");
                Assert.True(new[] { 25, 50, 75, 100 }.SequenceEqual(progress.Percentages), $"{request.Key}: progress {string.Join(",", progress.Percentages)}");
            }
        }
    }

    public class LargeResultTests : IClassFixture<StandIn>
    {
        private readonly StandIn _server;
        private readonly string _baseUrl;

        public LargeResultTests(StandIn standIn)
        {
            _server = standIn;
            _baseUrl = _server.PointGlobalAtIt();
        }

        [Fact]
        public void AListLongerThanTheLimitComesAsAFile()
        {
            var members = Enumerable.Range(0, 7).Select(_ => new RosterMember { Id = Guid.NewGuid() }).ToList();

            var updated = new RosterDBImpl(_baseUrl).UpdateRosterMembers(members, null, CancellationToken.None);

            Assert.Equal(members.Select(m => m.Id).OrderBy(id => id), updated.Select(m => m.Id).OrderBy(id => id));
            // An empty folder afterwards means the client removed the result file it was sent once
            // it had read it.
            Assert.Empty(Directory.GetFiles(_server.FilesFolder));
        }

        [Fact]
        public void ALargeReportIsReadFromItsOwnLayout()
        {
            // The empty second cell checks that an empty string survives the report's own layout.
            var report = new CustomReport { Columns = { "Name", "City" }, Rows = { new List<string> { "Ann", "Oslo" }, new List<string> { "Bo", "" } } };
            using (var writer = new BinaryWriter(File.Create(Path.Combine(_server.FilesFolder, "report.lq"))))
            {
                report.Serialize(writer);
            }

            // Reads the file back through the client's large-query transfer, which must parse
            // CustomReport's own Serialize layout, not a BinaryFormatter stream.
            var read = new LargeQueryTransferImpl(_baseUrl).GetCustomObject<CustomReport>("report.lq");

            Assert.Equal(report.Columns, read.Columns);
            Assert.Equal(report.Rows, read.Rows);
        }
    }
}
