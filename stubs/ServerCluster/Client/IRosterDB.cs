// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for rosters; long jobs run as asynchronous requests.</summary>
    public interface IRosterDB : IEntityDB<Roster, RosterListView>
    {
        Guid BeginCreateContactRoster(string rosterName, IList<Guid> entityIds);

        Roster EndCreateContactRoster(Guid requestId);

        Guid BeginAddContactToRoster(Guid rosterId, IList<Guid> entityIds);

        Roster EndAddContactToRoster(Guid requestId);

        Guid BeginAddCompanyToRoster(Guid rosterId, IList<Guid> entityIds);

        Roster EndAddCompanyToRoster(Guid requestId);

        Guid BeginUpdateMembers(IList<RosterMember> rosterMembers);

        IList<RosterMember> EndUpdateRosterMembers(Guid requestId);

        Guid BeginRemoveMembers(IList<RosterMember> removeMembers);

        Guid BeginDeleteRosters(IList<RosterListView> rosterListViews);

        Guid BeginCreateCompanyRoster(string rosterName, IList<Guid> entityIds);

        Roster EndCreateCompanyRoster(Guid requestId);

        Guid BeginMerge(string name, IList<RosterListView> rosterListViews);

        Roster EndMerge(Guid requestId);

        ListResponse<RosterListView> LoadAll(PageSortFilter pageSortFilter);

        Roster Get(Guid rosterId, bool loadExtraFields);

        RosterListView Update(RosterListView rosterListView);

        void AddRostersToCategory(Guid categoryId, IList<Guid> rosterIds);

        ListResponse<RosterListView> LoadAllByCategoryId(Guid categoryId, PageSortFilter pageSortFilter);

        Guid BeginSyncRosterMembers(Guid rosterId, IList<Guid> deletedRosterMemberIds);

        IList<RosterMember> FindDeletedRosterMembers(Guid rosterId);

        void Cancel(Guid requestId);

        AsyncRequestProgress GetProgress(Guid requestId);

        void EndRequest(Guid requestId);
    }
}
