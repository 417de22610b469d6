/*
 * Client-side roster store that forwards each operation to Proxy, a roster service reached through
 * the base class at baseUri. Long-running writes (create, add, update, remove, delete, merge,
 * sync) start with a Begin call that returns a request id. That id goes to _asyncUtils together
 * with progress, the token and, where a result is wanted, an End delegate. Wherever a server call
 * throws LargeQueryException, the exception's message is handed to _largeQueryTransfer to fetch
 * the same result another way. Reads and category calls go to Proxy directly, and some are wrapped
 * in Task.Factory.StartNew to give an awaitable form.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using CustomException = PELDEBEX.ServerCluster.CustomException;
using Task = System.Threading.Tasks.Task;

namespace PELDEBEX.Client.Access.Proxy
{
    public class RosterDBImpl : EntityDBImpl<ServerCluster.Client.IRosterDB, Roster, RosterListView>, IRosterDB
    {
        /// <summary>
        /// Request runner constructed with this instance, whose Cancel, GetProgress and EndRequest
        /// members at the end of the class forward request ids to Proxy.
        /// </summary>
        private readonly IAsyncUtils _asyncUtils;

        /// <summary>
        /// Fallback fetch used in every LargeQueryException catch below; it is built on the same
        /// baseUri as the base class.
        /// </summary>
        private readonly LargeQueryTransferImpl _largeQueryTransfer;

        public RosterDBImpl(String baseUri) : base(baseUri)
        {
            _asyncUtils = new AsyncUtils(this);
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUri);
        }

        public Roster CreateContactRoster(String rosterName, IList<Guid> entityIds, IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            // Begin returns only a request id. The delegate takes an id and reads the created
            // Roster with EndCreateContactRoster, falling back to the transfer call if that throws
            // LargeQueryException.
            Guid requestId = Proxy.BeginCreateContactRoster(rosterName, entityIds);
            return _asyncUtils.RunRequest(requestId, delegate (Guid id)
            {
                try
                {
                    return Proxy.EndCreateContactRoster(id);
                }
                catch (CustomException.LargeQueryException ex)
                {
                    // The transfer call receives the exception's Message, not the request id.
                    return _largeQueryTransfer.GetObject<Roster>(ex.Message);
                }
            }, progress, token);
        }

        /// <summary>
        /// Same Begin/End shape as CreateContactRoster, here against an existing rosterId; progress
        /// and token are optional.
        /// </summary>
        public Roster AddContactToRoster(Guid rosterId, IList<Guid> entityIds, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default)
        {
            Guid requestId = Proxy.BeginAddContactToRoster(rosterId, entityIds);
            return _asyncUtils.RunRequest(requestId, delegate (Guid id)
            {
                try
                {
                    return Proxy.EndAddContactToRoster(id);
                }
                catch (CustomException.LargeQueryException ex)
                {
                    return _largeQueryTransfer.GetObject<Roster>(ex.Message);
                }
            }, progress, token);
        }

        /// <summary>
        /// Identical to AddContactToRoster except for the Begin/End pair used.
        /// </summary>
        public Roster AddCompanyToRoster(Guid rosterId, IList<Guid> entityIds, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default)
        {
            Guid requestId = Proxy.BeginAddCompanyToRoster(rosterId, entityIds);
            return _asyncUtils.RunRequest(requestId, delegate (Guid id)
            {
                try
                {
                    return Proxy.EndAddCompanyToRoster(id);
                }
                catch (CustomException.LargeQueryException ex)
                {
                    return _largeQueryTransfer.GetObject<Roster>(ex.Message);
                }
            }, progress, token);
        }

        /// <summary>
        /// The result is a list, so the large-query fallback uses GetList rather than GetObject.
        /// </summary>
        public IList<RosterMember> UpdateRosterMembers(IList<RosterMember> rosterMembers, IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            Guid requestId = Proxy.BeginUpdateMembers(rosterMembers);
            return _asyncUtils.RunRequest(requestId, delegate (Guid id)
            {
                try
                {
                    return Proxy.EndUpdateRosterMembers(id);
                }
                catch (CustomException.LargeQueryException ex)
                {
                    return _largeQueryTransfer.GetList<RosterMember>(ex.Message);
                }
            }, progress, token);
        }

        /// <summary>
        /// No result is read: the RunRequest overload without a delegate is used, and there is no
        /// catch here.
        /// </summary>
        public void RemoveRosterMembers(IList<RosterMember> removeMembers, IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            Guid requestId = Proxy.BeginRemoveMembers(removeMembers);
            _asyncUtils.RunRequest(requestId, progress, token);
        }

        /// <summary>
        /// Like RemoveRosterMembers, this has no result delegate, but progress and token default to
        /// null and default.
        /// </summary>
        public void DeleteRosters(IList<RosterListView> rosterListViews, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default)
        {
            Guid requestId = Proxy.BeginDeleteRosters(rosterListViews);
            _asyncUtils.RunRequest(requestId, progress, token);
        }

        public Roster CreateCompanyRoster(String rosterName, IList<Guid> entityIds, IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            Guid requestId = Proxy.BeginCreateCompanyRoster(rosterName, entityIds);
            return _asyncUtils.RunRequest(requestId, delegate (Guid id)
            {
                try
                {
                    return Proxy.EndCreateCompanyRoster(id);
                }
                catch (CustomException.LargeQueryException ex)
                {
                    return _largeQueryTransfer.GetObject<Roster>(ex.Message);
                }
            }, progress, token);
        }

        /// <summary>
        /// Name and list views go out in one Begin call; the result is read exactly as in the
        /// create methods.
        /// </summary>
        public Roster Merge(String name, IList<RosterListView> rosterListViews, IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            Guid requestId = Proxy.BeginMerge(name, rosterListViews);
            return _asyncUtils.RunRequest(requestId, delegate (Guid id)
            {
                try
                {
                    return Proxy.EndMerge(id);
                }
                catch (CustomException.LargeQueryException ex)
                {
                    return _largeQueryTransfer.GetObject<Roster>(ex.Message);
                }
            }, progress, token);
        }

        /// <summary>
        /// Runs the blocking LoadAll_ on a task started by Task.Factory.StartNew and returns only
        /// Data, dropping the rest of the ListResponse.
        /// </summary>
        public async Task<IList<RosterListView>> LoadAll()
        {
            var listRespone = await Task.Factory.StartNew(LoadAll_);
            return listRespone.Data;
        }

        public ListResponse<RosterListView> LoadAll_()
        {
            try
            {
                // Only Sorters is set, so rosters come back ordered by Name ascending while paging
                // and filtering stay at PageSortFilter defaults.
                var pageSortFilter = new PageSortFilter();
                pageSortFilter.Sorters = new List<Sorter>()
                    {new Sorter(RosterFields.Name, SortDirection.ASC)};
                return Proxy.LoadAll(pageSortFilter);
            }
            catch (CustomException.LargeQueryException ex)
            {
                return _largeQueryTransfer.GetObject<ListResponse<RosterListView>>(ex.Message);
            }
        }

        /// <summary>
        /// Behaves like Get with loadExtraFields false, but without a token check.
        /// </summary>
        public Roster GetNonExtraFields(Guid rosterId)
        {
            try
            {
                return Proxy.Get(rosterId, false);
            }
            catch (CustomException.LargeQueryException ex)
            {
                return _largeQueryTransfer.GetObject<Roster>(ex.Message);
            }
        }

        public Roster Get(Guid rosterId, Boolean loadExtraFields, CancellationToken token)
        {
            try
            {
                var roster = Proxy.Get(rosterId, loadExtraFields);
                // The token is checked only after Proxy.Get returns, so cancellation does not stop
                // the call; it only turns the result into null. The large-query path below does
                // not consult the token.
                if (token.IsCancellationRequested)
                    return null;
                return roster;
            }
            catch (CustomException.LargeQueryException ex)
            {
                return _largeQueryTransfer.GetObject<Roster>(ex.Message);
            }
        }

        public async Task<Roster> Update(RosterListView rosterListView)
        {
            // Unlike the override below, nothing copies Members onto the Roster built from the
            // returned list view.
            var rosterListViewResult = await Task.Factory.StartNew(() => Proxy.Update(rosterListView));
            return new Roster(rosterListViewResult);
        }

        public override Roster Update(Roster roster)
        {
            // The Roster is sent as a RosterListView and the reply is a list view as well, so
            // Members is copied from the argument onto the new Roster.
            var rosterListViewResult = Proxy.Update(new RosterListView(roster));

            return new Roster(rosterListViewResult)
            {
                Members = roster.Members
            };
        }

        /// <summary>
        /// Default sort field for the base class is the roster name, the same field LoadAll_ sorts
        /// on explicitly.
        /// </summary>
        protected override string DefaultSortField => RosterFields.Name;

        public async Task AddRostersToCategory(Guid categoryId, IList<Guid> rosterIds)
        {
            // The Proxy call runs on a StartNew task and is awaited, with no large-query fallback.
            await Task.Factory.StartNew(() => Proxy.AddRostersToCategory(categoryId, rosterIds));
        }

        public async Task<ListResponse<RosterListView>> LoadAllByCategoryId(Guid categoryId)
        {
            // A fresh PageSortFilter with no sorters is passed, unlike LoadAll_, and a
            // LargeQueryException is not caught here.
            return await Task.Factory.StartNew(() => Proxy.LoadAllByCategoryId(categoryId, new PageSortFilter()));
        }

        public void SyncRosterMembers(Guid rosterId, IList<Guid> deletedRosterMemberIds = null, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default)
        {
            // deletedRosterMemberIds defaults to null and is passed to the Begin call unchanged.
            Guid requestId = Proxy.BeginSyncRosterMembers(rosterId, deletedRosterMemberIds);
            _asyncUtils.RunRequest(requestId, progress, token);
        }

        public IList<RosterMember> FindDeletedRosterMembers(Guid rosterId)
        {
            // Synchronous and direct: no request id, no progress and no large-query fallback.
            return Proxy.FindDeletedRosterMembers(rosterId);
        }

        public void Cancel(Guid requestId)
        {
            // Each of these three forwards a request id straight to Proxy with no other handling.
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
