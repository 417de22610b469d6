/*
 * Client-side access to gathering records on a remote server, built on EntityDBImpl, whose Proxy
 * member makes every remote call. Long operations run in two steps: a Begin call on Proxy returns
 * a request id, and asyncUtils is given that id, the optional progress and cancellation token, and
 * the matching private End method that yields the result. When an End or load call throws
 * LargeQueryException, the exception's message is passed to largeQueryTransfer, which returns the
 * result in its place. Cancel, GetProgress and EndRequest forward request-id operations straight
 * to Proxy.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using Task = System.Threading.Tasks.Task;

namespace PELDEBEX.Client.Access.Proxy
{
    public class GatheringDBImpl :
        EntityDBImpl<ServerCluster.Client.IGatheringDB, Gathering, GatheringListView>,
        IGatheringDB
    {
        private readonly IAsyncUtils asyncUtils;
        /// <summary>
        /// Used only inside the LargeQueryException handlers, to obtain a result from the
        /// exception's message; it is built on the same base URI as the proxy.
        /// </summary>
        private readonly LargeQueryTransferImpl largeQueryTransfer;

        public GatheringDBImpl(string baseUri)
            : base(baseUri)
        {
            // Built with this instance, which implements the request-id operations Cancel,
            // GetProgress and EndRequest.
            asyncUtils = new AsyncUtils(this);
            largeQueryTransfer = new LargeQueryTransferImpl(baseUri);
        }

        public Gathering CreateGathering(GatheringListView gatheringListView, IProgress<AsyncRequestProgress> progress = null,
            CancellationToken token = default)
        {
            var requestId = Proxy.BeginCreateGathering(gatheringListView);
            // Returns only once asyncUtils has produced a result for the id from
            // BeginCreateGathering, using EndCreateGathering to read it.
            return asyncUtils.RunRequest(requestId, EndCreateGathering, progress, token);
        }

        private Gathering EndCreateGathering(Guid requestId)
        {
            try
            {
                return Proxy.EndCreateGathering(requestId);
            }
            catch (LargeQueryException e)
            {
                return largeQueryTransfer.GetObject<Gathering>(e.Message);
            }
        }

        public void DeleteGatherings(IList<GatheringListView> gatheringListViews, IProgress<AsyncRequestProgress> progress = null,
            CancellationToken token = default)
        {
            var requestId = Proxy.BeginDeleteGatherings(gatheringListViews);
            // No End method is passed because deletion returns nothing; the call returns when
            // asyncUtils has finished with the request.
            asyncUtils.RunRequest(requestId, progress, token);
        }

        public async Task<Gathering> Update(GatheringListView gatheringListView)
        {
            // Runs the blocking Proxy.Update on a task-pool task so callers can await it, then
            // wraps the returned list view in a new Gathering.
            return await Task.Factory.StartNew(() =>
            {
                var listView = Proxy.Update(gatheringListView);
                return new Gathering(listView);
            });
        }

        public override Gathering Update(Gathering gathering)
        {
            // The gathering is sent as a GatheringListView and rebuilt from the one returned;
            // Attendees are then copied from the argument, so the result carries the caller's
            // attendee list rather than whatever the list-view constructor sets.
            return new Gathering(Proxy.Update(new GatheringListView(gathering)))
            {
                Attendees = gathering.Attendees,
            };
        }

        /// <summary>
        /// Title is also the field LoadAllAndConvert sorts by.
        /// </summary>
        protected override string DefaultSortField => nameof(GatheringListView.Title);

        public IList<GatheringAttendee> UpdateAttendees(IList<GatheringAttendee> attendees, IProgress<AsyncRequestProgress> progress = null,
            CancellationToken token = default)
        {
            var requestId = Proxy.BeginUpdateAttendees(attendees);
            // Same two-step pattern as CreateGathering, with EndUpdateAttendees reading the
            // updated list.
            return asyncUtils.RunRequest(requestId, EndUpdateAttendees, progress, token);
        }

        private IList<GatheringAttendee> EndUpdateAttendees(Guid requestId)
        {
            try
            {
                return Proxy.EndUpdateAttendees(requestId);
            }
            catch (LargeQueryException largeQueryException)
            {
                return largeQueryTransfer.GetList<GatheringAttendee>(largeQueryException.Message);
            }
        }

        public async Task<IList<GatheringListView>> LoadAll()
        {
            var result = await Task.Factory.StartNew(() => LoadAllAndConvert());
            // Only the Data list of the ListResponse is returned; its other members are dropped.
            return result.Data;
        }

        private ListResponse<GatheringListView> LoadAllAndConvert()
        {
            try
            {
                // Only Sorters is set, to Title ascending, so any paging or filter members keep
                // their defaults.
                var pageSortFilter = new PageSortFilter
                {
                    Sorters = new List<Sorter> { new Sorter(nameof(GatheringListView.Title), SortDirection.Ascending) },
                };

                return Proxy.LoadAll(pageSortFilter);
            }
            catch (LargeQueryException e)
            {
                return largeQueryTransfer.GetObject<ListResponse<GatheringListView>>(e.Message);
            }
        }

        public async Task<Gathering> Get(Guid gatheringId, CancellationToken token)
        {
            // An already-cancelled token returns null at once, with no task and no server call.
            if (token.IsCancellationRequested)
                return null;

            // Because the token is also given to StartNew, a cancellation after the check above
            // but before the task starts makes the await throw TaskCanceledException instead of
            // returning null.
            return await Task.Factory.StartNew(() => GetAndConvert(gatheringId, token), token);
        }

        private Gathering GetAndConvert(Guid gatheringId, CancellationToken token)
        {
            try
            {
                var model = Proxy.Get(gatheringId);
                // The token does not interrupt Proxy.Get; it is checked only afterwards, so a late
                // cancellation discards the fetched gathering and returns null. The
                // LargeQueryException path below never checks it.
                if (token.IsCancellationRequested)
                    return null;

                return model;
            }
            catch (LargeQueryException e)
            {
                return largeQueryTransfer.GetObject<Gathering>(e.Message);
            }
        }

        public bool HasRelatedGathering(Guid rosterId)
        {
            return Proxy.HasRelatedGathering(rosterId);
        }

        public void SyncFromRoster(Guid gatheringId)
        {
            Proxy.SyncFromRoster(gatheringId);
        }

        public void Cancel(Guid requestId)
        {
            Proxy.Cancel(requestId);
        }

        public AsyncRequestProgress GetProgress(Guid requestId)
        {
            return Proxy.GetProgress(requestId);
        }

        public void EndRequest(Guid requestId)
        {
            Proxy.EndRequest(requestId);
        }
    }
}
