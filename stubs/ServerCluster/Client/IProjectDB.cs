// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for projects and their participants.</summary>
    public interface IProjectDB
    {
        ProjectLong Read(Guid id);

        ProjectShort ProjectFromProjectId(Guid id);

        ProjectShort ProjectFromTicketId(string ticketId);

        IList<ProjectShort> LoadAllProjectsByUserId(Guid id);

        IList<ProjectShort> LoadAllProjectsByUserId(Guid id, bool showCompleted);

        IList<ProjectShort> LoadRecentProjectsByUserId(Guid id, int maxResult);

        ProjectLong Insert(ProjectLong project);

        void Update(ProjectLong project);

        void Delete(Guid projectId);

        void SetDisable(IList<Guid> projectIds, bool ifDisable);

        IList<ProjectParticipant> FindAllProjectParticipants(Guid id);

        void InsertParticipants(Project project, List<ProjectParticipant> projectParticipants);

        void RemoveParticipants(Project project, List<ProjectParticipant> projectParticipants);

        void MoveParticipants(Project sourceProject, Project destProject, List<ProjectParticipant> projectParticipants);

        string GetBulkEmailAddress();

        bool GetSendNotifyEmail();

        void MoveProject(Project project, ProjectParticipant oldProjectParticipant, ProjectParticipant newProjectParticipant);

        void MoveProjectParticipantFromEntity(Guid projectId, ProjectParticipant projectParticipant, EntityRelation oldRelation);

        void MoveProjectParticipantFromProject(Guid projectId, ProjectParticipant projectParticipant, EntityRelation newRelation);

        IList<ProjectParticipant> FindAllParticipantsFromProjectId(Guid id);

        IList<Guid> FindAllUsersFromProjectId(Guid id);
    }
}
