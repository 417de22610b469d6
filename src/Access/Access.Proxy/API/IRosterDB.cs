/*
 * Gives access to rosters through the generic entity and object contracts, and adds bulk
 * operations on rosters and their members. The bulk methods take id lists or member lists together
 * with an IProgress and a CancellationToken, so callers can show progress on long runs and stop
 * them. All rosters can be loaded in two forms: an awaitable list or a synchronous ListResponse.
 * Get can include or leave out the extra fields.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;
using Task = System.Threading.Tasks.Task;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IRosterDB: IEntityDB<Roster, RosterListView>, IEntityDB<Roster>, IObjectDB<Roster>, IAsyncDB
    {
        /// <summary>
        /// Contact rosters and company rosters each have their own create and add methods, and each
        /// takes a list of entity ids. The create forms require progress and token arguments; the
        /// add forms default them.
        /// </summary>
        Roster CreateContactRoster(string rosterName, IList<Guid> entityIds, IProgress<AsyncRequestProgress> progress, CancellationToken token);

        Roster AddContactToRoster(Guid rosterId, IList<Guid> entityIds, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default);
        
        Roster AddCompanyToRoster(Guid rosterId, IList<Guid> entityIds, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default);

        /// <summary>
        /// Returns the member list after the update, so callers should keep the returned objects.
        /// </summary>
        IList<RosterMember> UpdateRosterMembers(IList<RosterMember> rosterMembers, IProgress<AsyncRequestProgress> progress, CancellationToken token);

        void RemoveRosterMembers(IList<RosterMember> removeMembers, IProgress<AsyncRequestProgress> progress, CancellationToken token);

        /// <summary>
        /// Deletes rosters given as list-view items, not as ids.
        /// </summary>
        void DeleteRosters(IList<RosterListView> rosterListViews, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default);

        Roster CreateCompanyRoster(string rosterName, IList<Guid> entityIds, IProgress<AsyncRequestProgress> progress, CancellationToken token);

        /// <summary>
        /// Merge takes a name and the rosters to combine, and returns a single resulting Roster.
        /// </summary>
        Roster Merge(string name, IList<RosterListView> rosterListViews, IProgress<AsyncRequestProgress> progress, CancellationToken token);

        Task<IList<RosterListView>> LoadAll();
        ListResponse<RosterListView> LoadAll_();
        /// <summary>
        /// loadExtraFields decides whether extra field values are loaded; GetNonExtraFields takes
        /// no flag and no token.
        /// </summary>
        Roster Get(Guid rosterId, bool loadExtraFields, CancellationToken token = default);
        Roster GetNonExtraFields(Guid rosterId);
        
        Task AddRostersToCategory(Guid categoryId, IList<Guid> rosterIds);

        Task<ListResponse<RosterListView>> LoadAllByCategoryId(Guid categoryId);
        
        // for Roster Sync
        void SyncRosterMembers(Guid rosterId, IList<Guid> deletedRosterMemberIds = null, IProgress<AsyncRequestProgress> progress = null, CancellationToken token = default);
        
        /// <summary>
        /// Returns the deleted members of one roster as RosterMember objects.
        /// </summary>
        IList<RosterMember> FindDeletedRosterMembers(Guid rosterId);

        Task<Roster> Update(RosterListView rosterListView);
    }
}
