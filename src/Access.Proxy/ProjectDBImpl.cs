/*
 * Wraps the server's project service so the client can call it through .NET Remoting. The
 * constructor builds a remote IProjectDB proxy from baseUrl followed by the service name, plus a
 * LargeQueryTransferImpl on the same baseUrl. Each method then makes one remote call and returns
 * its result unchanged. The list loads (both LoadAllProjectsByUserId overloads,
 * LoadRecentProjectsByUserId, FindAllProjectParticipants and FindAllParticipantsFromProjectId)
 * catch LargeQueryException. In that case they fetch the result through the transfer service,
 * passing it the exception message. No state is kept beyond the two services set in the
 * constructor.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.ServerCluster.Entity;
    using PELDEBEX.ServerCluster.Relation;

    public class ProjectDBImpl : IProjectDB
    {
        /// <summary>
        /// Remote proxy for the server's project service, created once in the constructor and used
        /// by every method.
        /// </summary>
        private readonly ServerCluster.Client.IProjectDB _projectDB;
        /// <summary>
        /// Used only after a remote call throws LargeQueryException, to fetch that call's result by
        /// the exception message.
        /// </summary>
        private readonly LargeQueryTransferImpl _largeQueryTransferService;

        public ProjectDBImpl(string baseUrl)
        {
            // Called before any proxy is created.
            AdditionInitializer.InitializeAll();

            // Activator.GetObject only builds a proxy for the object at this address and makes no
            // connection, so a wrong address shows up later as a failing method call. baseUrl is
            // joined directly to "IProjectDB", so it must already end with whatever separator the
            // address needs.
            _projectDB = (ServerCluster.Client.IProjectDB)Activator.GetObject(typeof(ServerCluster.Client.IProjectDB), baseUrl + "IProjectDB");
            // Uses the same baseUrl, so fallback fetches go to the same server as the proxy.
            _largeQueryTransferService = new LargeQueryTransferImpl(baseUrl);
        }

        public ProjectLong Read(Guid id)
        {
            return _projectDB.Read(id);
        }

        public ProjectShort ProjectFromProjectId(Guid id)
        {
            return _projectDB.ProjectFromProjectId(id);
        }

        public ProjectShort ProjectFromTicketId(string ticketId)
        {
            return _projectDB.ProjectFromTicketId(ticketId);
        }

        /// <summary>
        /// Returns the user's projects. If the server throws LargeQueryException, the exception
        /// message is handed to GetCustomList, which retrieves the list another way. Any other
        /// exception reaches the caller.
        /// </summary>
        public IList<ProjectShort> LoadAllProjectsByUserId(Guid id)
        {
            try
            {
                return _projectDB.LoadAllProjectsByUserId(id);
            }
            catch (LargeQueryException e)
            {
                return _largeQueryTransferService.GetCustomList<ProjectShort>(e.Message);
            }
        }

        /// <summary>
        /// Same fallback as the one-argument overload, with showCompleted forwarded to the server.
        /// </summary>
        public IList<ProjectShort> LoadAllProjectsByUserId(Guid id, bool showCompleted)
        {
            try
            {
                return _projectDB.LoadAllProjectsByUserId(id, showCompleted);
            }
            catch (LargeQueryException e)
            {
                return _largeQueryTransferService.GetCustomList<ProjectShort>(e.Message);
            }
        }

        /// <summary>
        /// maxResult is passed through unchanged. The fallback here uses GetList, not
        /// GetCustomList.
        /// </summary>
        public IList<ProjectShort> LoadRecentProjectsByUserId(Guid id, int maxResult)
        {
            try
            {
                return _projectDB.LoadRecentProjectsByUserId(id, maxResult);
            }
            catch (LargeQueryException e)
            {
                return _largeQueryTransferService.GetList<ProjectShort>(e.Message);
            }
        }

        public ProjectLong Insert(ProjectLong project)
        {
            return _projectDB.Insert(project);
        }

        public void Update(ProjectLong project)
        {
            _projectDB.Update(project);
        }

        public void Delete(Guid projectId)
        {
            _projectDB.Delete(projectId);
        }

        public void SetDisable(IList<Guid> projectIds, bool ifDisable)
        {
            _projectDB.SetDisable(projectIds, ifDisable);
        }

        /// <summary>
        /// Participants of the project with this id, with the GetCustomList fallback on
        /// LargeQueryException.
        /// </summary>
        public IList<ProjectParticipant> FindAllProjectParticipants(Guid id)
        {
            try
            {
                return _projectDB.FindAllProjectParticipants(id);
            }
            catch (LargeQueryException e)
            {
                return _largeQueryTransferService.GetCustomList<ProjectParticipant>(e.Message);
            }
        }

        public void InsertParticipants(Project project, List<ProjectParticipant> projectParticipants)
        {
            _projectDB.InsertParticipants(project, projectParticipants);
        }

        public void RemoveParticipants(Project project, List<ProjectParticipant> projectParticipants)
        {
            _projectDB.RemoveParticipants(project, projectParticipants);
        }

        public void MoveParticipants(Project sourceProject, Project destProject, List<ProjectParticipant> projectParticipants)
        {
            _projectDB.MoveParticipants(sourceProject, destProject, projectParticipants);
        }

        public string GetBulkEmailAddress()
        {
            return _projectDB.GetBulkEmailAddress();
        }
        public bool GetSendNotifyEmail()
        {
            return _projectDB.GetSendNotifyEmail();
        }

        public void MoveProject(Project project, ProjectParticipant oldProjectParticipant, ProjectParticipant newProjectParticipant)
        {
            _projectDB.MoveProject(project, oldProjectParticipant, newProjectParticipant);
        }

        /// <summary>
        /// The client method name differs from the server method it calls,
        /// MoveProjectParticipantFromEntity. The arguments keep the same order.
        /// </summary>
        public void MoveParticipantFromEntity(Guid projectId, ProjectParticipant projectParticipant, EntityRelation oldRelation)
        {
            _projectDB.MoveProjectParticipantFromEntity(projectId, projectParticipant, oldRelation);
        }

        public void MoveProjectParticipantFromProject(Guid projectId, ProjectParticipant projectParticipant, EntityRelation newRelation)
        {
            _projectDB.MoveProjectParticipantFromProject(projectId, projectParticipant, newRelation);
        }

        /// <summary>
        /// Falls back to GetList when the server throws LargeQueryException.
        /// </summary>
        public IList<ProjectParticipant> FindAllParticipantsFromProjectId(Guid id)
        {
            try
            {
                return _projectDB.FindAllParticipantsFromProjectId(id);
            }
            catch (LargeQueryException e)
            {
                return _largeQueryTransferService.GetList<ProjectParticipant>(e.Message);
            }
        }

        /// <summary>
        /// There is no LargeQueryException fallback here, so that exception reaches the caller.
        /// </summary>
        public IList<Guid> FindAllUsersFromProjectId(Guid id)
        {
            return _projectDB.FindAllUsersFromProjectId(id);
        }
    }
}
