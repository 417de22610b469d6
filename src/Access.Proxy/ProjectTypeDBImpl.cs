/*
 * Forwards save, update, delete, load-all and usage checks for project types to a remote
 * IProjectTypeDB proxy made from baseUrl in the constructor. Update has two overloads: one sends a
 * single ProjectType and returns nothing, the other sends an UpdateBag and returns the bag from
 * the server. No method catches LargeQueryException, so server exceptions reach the caller.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.ServerCluster.Module;
    using PELDEBEX.ServerCluster.Object;

    public class ProjectTypeDBImpl : IProjectTypeDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IProjectTypeDB _projectTypeDB;
        private readonly LargeQueryTransferImpl _largeQueryTransferService;

        public ProjectTypeDBImpl(string baseUrl)
        {
            AdditionInitializer.InitializeAll();

            var url = string.Format("{0}IProjectTypeDB", baseUrl);
            _projectTypeDB = (PELDEBEX.ServerCluster.Client.IProjectTypeDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IProjectTypeDB), url);
            _largeQueryTransferService = new LargeQueryTransferImpl(baseUrl);
        }

        /// <summary>
        /// Returns the Guid sent back by the server for the saved type.
        /// </summary>
        public Guid Save(ServerCluster.Module.ProjectType projectType)
        {
            return _projectTypeDB.Save(projectType);
        }

        public void Update(ServerCluster.Module.ProjectType projectType)
        {
            _projectTypeDB.Update(projectType);
        }

        public void Delete(Guid projectTypeId)
        {
            _projectTypeDB.Delete(projectTypeId);
        }

        public IList<ServerCluster.Module.ProjectType> LoadAll()
        {
            return _projectTypeDB.LoadAll();
        }

        /// <summary>
        /// Asks the server whether the type with this id is used.
        /// </summary>
        public bool IsUsed(Guid id)
        {
            return _projectTypeDB.IsUsed(id);
        }

        /// <summary>
        /// Batch overload: the bag returned by the server is passed back unchanged.
        /// </summary>
        public UpdateBag<ServerCluster.Module.ProjectType> Update(UpdateBag<ServerCluster.Module.ProjectType> projectTypes)
        {
            return _projectTypeDB.Update(projectTypes);
        }
    }
}
