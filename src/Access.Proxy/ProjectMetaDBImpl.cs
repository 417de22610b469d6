/*
 * Forwards project metadata loads and batch updates to a remote IProjectMetaDB proxy built from
 * baseUrl in the constructor. Each method is one remote call with no large-result fallback.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.MetaData;
    using PELDEBEX.ServerCluster.Object;

    public class ProjectMetaDBImpl : IProjectMetaDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IProjectMetaDB _projectMetaService;

        public ProjectMetaDBImpl(string baseUrl)
        {
            AdditionInitializer.InitializeAll();

            // baseUrl is joined directly to the service name, so it must end with the needed
            // separator.
            _projectMetaService = (PELDEBEX.ServerCluster.Client.IProjectMetaDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IProjectMetaDB), baseUrl + "IProjectMetaDB");
        }

        public IList<ProjectMeta> LoadAll()
        {
            return _projectMetaService.LoadAll();
        }

        /// <summary>
        /// The bag sent in goes to the server, and the bag the server returns is what the caller
        /// gets back.
        /// </summary>
        public UpdateBag<ProjectMeta> Update(UpdateBag<ProjectMeta> projectMetas)
        {
            return _projectMetaService.Update(projectMetas);
        }
    }
}
