/*
 * Checks what the task proxy sends as page, size, sort and filter for each list call, and what
 * pages come back. Sent counts the trimmed fixture output lines that begin with an indented "page"
 * before the call. It then waits up to ten seconds for a new one and returns the last. The
 * expected strings are therefore the fixture's text form of the request, with enum values written
 * by name. All tests share one TaskDBImpl on one fixture, so tasks saved in one test are visible
 * to the others.
 */
using System;
using System.Linq;
using System.Threading;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>The shared bases of the proxies (EntityDBImpl, ObjectDBImpl, BaseProxyImpl) and the task lists that build their own pages.</summary>
    public class EntityListTests : IClassFixture<StandIn>
    {
        /// <summary>
        /// From carries milliseconds, so Dates checks that both bounds are sent with millisecond
        /// precision. The upper bound is From plus 30 days, the span the date-filtered calls pass.
        /// </summary>
        private static readonly DateTime From = new DateTime(2024, 1, 2, 3, 4, 5, 6, DateTimeKind.Utc);
        private static readonly string Dates = $"DueDate {FilterOperation.GreaterThanEqual} 2024-01-02 03:04:05.006, DueDate {FilterOperation.LessThanEqual} 2024-02-01 03:04:05.006";
        /// <summary>
        /// This is the default sort of task list views. Calls without extra filters end the line
        /// with the bare word "filter".
        /// </summary>
        private static readonly string ByDueDate = $"sort DueDate {SortDirection.Desc} filter";
        private readonly StandIn _server;
        private readonly TaskDBImpl _tasks;
        private readonly Entity _owner = new Entity(EntityType.Contact, Guid.NewGuid());

        public EntityListTests(StandIn fixture)
        {
            _server = fixture;
            _tasks = new TaskDBImpl(_server.PointGlobalAtIt());
        }

        [Fact]
        public void ListViewsSendTheirPageSortAndDateFilters()
        {
            // A call that passes only a page still sends the fixed page size 100 and the due-date
            // sort.
            Assert.Equal($"page 2 size 100 {ByDueDate}", Sent(() => _tasks.LoadAllListView(2)));
            Assert.Equal($"page 3 size 100 {ByDueDate} {Dates}", Sent(() => _tasks.LoadAllListView(_owner, true, From, From.AddDays(30), 3)));
            // Constants.AllFromTime and AllToTime must send no date filter at all, unlike a real
            // range.
            Assert.Equal($"page 1 size 100 {ByDueDate}", Sent(() => _tasks.LoadAllListView(_owner, false, Constants.AllFromTime, Constants.AllToTime, 1)));
            // Top-latest calls use the count as page size on page 1 and sort by ModifiedOn
            // instead.
            Assert.Equal($"page 1 size 7 sort ModifiedOn {SortDirection.Desc} filter", Sent(() => _tasks.LoadAllTopLatest(_owner, false, 7)));
        }

        [Fact]
        public void TaskListsSendThePagesAndFiltersTheyBuild()
        {
            Assert.Equal($"page 4 size 100 {ByDueDate} {Dates}", Sent(() => _tasks.LoadAllListView(From, From.AddDays(30), 4)));
            Assert.Equal($"page 1 size 5 sort ModifiedOn {SortDirection.Desc} filter", Sent(() => _tasks.LoadAllTopLatest(5)));
            // Not-completed tasks add a filter of PercentComplete below 100 after the due-date
            // sort.
            Assert.Equal($"page 1 size 6 {ByDueDate} PercentComplete {FilterOperation.Less} 100", Sent(() => _tasks.LoadAllTopLatestNotCompletedTasks(6)));
        }

        [Fact]
        public void PagesComeBackPagedAndListsPastTheLimitComeAsFiles()
        {
            // Six tasks are saved so the store holds more than the page of two asked for next.
            var ids = Enumerable.Range(0, 6).Select(i => _tasks.Save(new Task()).Id).OrderBy(id => id).ToList();
            var top = _tasks.LoadAllTopLatest(_owner, false, 2);
            Assert.Equal(2, top.Data.Count);
            Assert.True(top.Total >= 6);
            // A list view page is expected to hold as many rows as Total reports.
            Assert.Equal(top.Total, _tasks.LoadAllListView(1).Data.Count);
            // Loading by id list must return exactly the six saved tasks. Both sides are sorted,
            // so order is not part of the check.
            Assert.Equal(ids, _tasks.LoadAllListView(ids).Select(view => view.Id).OrderBy(id => id));
        }

        [Fact]
        public void AnUnknownIdReadsAsNothing()
        {
            // Get on an id that was never saved gives null, on both the task and the note proxies.
            Assert.Null(_tasks.Get(Guid.NewGuid()));
            Assert.Null(new NoteDBImpl(_server.PointGlobalAtIt()).Get(Guid.NewGuid()));
        }

        /// <summary>The page, sort and filters that the stand-in logged for the call.</summary>
        private string Sent(Action call)
        {
            // Output is split on the platform newline, and only the indented request lines are
            // kept, trimmed.
            Func<string[]> pages = () => _server.Output.Split(new[] { Environment.NewLine }, StringSplitOptions.None)
                .Where(line => line.StartsWith("  page ")).Select(line => line.Trim()).ToArray();
            var before = pages().Length;
            call();
            // The result of SpinUntil is ignored. If no new line arrives, Last returns the
            // previous request line, or throws if there is none.
            SpinWait.SpinUntil(() => pages().Length > before, TimeSpan.FromSeconds(10));
            return pages().Last();
        }
    }
}
