using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Project data access. Full records move as ProjectLong; lookups and per-user lists return the
    /// lighter ProjectShort. Participant methods take a Project and an explicit ProjectParticipant
    /// list.
    /// </summary>
    public interface IProjectDB
    {
        /// The proejct to find
        ProjectLong Read(Guid id);

        /// <summary>
        /// Both lookups return a ProjectShort. This one is keyed by the project Guid; the next is
        /// keyed by a ticket id held as a string.
        /// </summary>
        ProjectShort ProjectFromProjectId(Guid id);
        ProjectShort ProjectFromTicketId(string ticketId);

        /// <summary>
        /// Get all projects of the user
        /// </summary>
        IList<ProjectShort> LoadAllProjectsByUserId(Guid id);

        /// <summary>
        /// Get all projects of the user
        /// </summary>
        IList<ProjectShort> LoadAllProjectsByUserId(Guid id, bool showComplete);

        /// <summary>
        /// Get recent projects of the user
        /// </summary>
        IList<ProjectShort> LoadRecentProjectsByUserId(Guid id, int maxResult);

        /// ProjectLong object
        ProjectLong Insert(ProjectLong project);

        /// ProjectLong object
        void Update(ProjectLong project);

        /// <summary>
        /// Delete project
        /// </summary>
        void Delete(Guid projectId);

        /// <summary>
        /// True if setting the projects disabled
        /// </summary>
        void SetDisable(IList<Guid> projectIds, bool ifDisable);

        /// <summary>
        /// Read all the directly involved participants list of a project
        /// </summary>
        /// <param name="id">Project Id</param>
        /// <returns></returns>
        IList<ProjectParticipant> FindAllProjectParticipants(Guid id);

        /// Add a list of entities as project participants and set the role
        void InsertParticipants(Project project, List<ProjectParticipant> projectParticipants);

        /// <summary>
        /// Remove the directly involved participants of a project
        /// </summary>
        void RemoveParticipants(Project project, List<ProjectParticipant> projectParticipants);

        /// Move Project directly involved participants to destination project
        void MoveParticipants(Project sourceProject, Project destProject, List<ProjectParticipant> projectParticipants);

        /// <summary>
        /// Neither read takes a project or user id, so the returned values do not depend on any
        /// single project.
        /// </summary>
        string GetBulkEmailAddress();
        bool GetSendNotifyEmail();

        #region //Item Move

        /// Move a project to another person and change its status
        void MoveProject(Project project, ProjectParticipant oldProjectParticipant, ProjectParticipant newProjectParticipant);

        /// Move a project participant from an entity to another entity
        void MoveParticipantFromEntity(Guid id, ProjectParticipant projectParticipant, EntityRelation oldRelation);

        /// Move a project participant from a project to another project
        void MoveProjectParticipantFromProject(Guid id, ProjectParticipant projectParticipant, EntityRelation newRelation);

        /// <summary>
        /// Find all participants from a specific project id
        /// </summary>
        IList<ProjectParticipant> FindAllParticipantsFromProjectId(Guid id);

        /// <summary>
        /// Find all users from a specific project id (involved or notified)
        /// </summary>
        IList<Guid> FindAllUsersFromProjectId(Guid id);
        #endregion
    }

}
