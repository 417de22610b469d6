/*
 * Forwards save, update, delete, load-all and in-use checks for project properties to a remote
 * IProjectPropertyDB proxy built from baseUrl. Each method is a single remote call. No method here
 * catches LargeQueryException, so every server exception reaches the caller.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.Client.Library.Util;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.ServerCluster.Entity;

    public class ProjectPropertyDBImpl : IProjectPropertyDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IProjectPropertyDB _projectPropertyDB;
        private readonly LargeQueryTransferImpl _largeQueryTransferService;

        public ProjectPropertyDBImpl(string baseUrl)
        {
            AdditionInitializer.InitializeAll();

            // string.Format gives the same address as concatenation: baseUrl followed directly by
            // the service name.
            var url = string.Format("{0}IProjectPropertyDB", baseUrl);
            _projectPropertyDB = (PELDEBEX.ServerCluster.Client.IProjectPropertyDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IProjectPropertyDB), url);
            _largeQueryTransferService = new LargeQueryTransferImpl(baseUrl);
        }

        /// <summary>
        /// Returns the Guid sent back by the server for the saved property.
        /// </summary>
        public Guid Save(ProjectProperty projectProperty)
        {
            return _projectPropertyDB.Save(projectProperty);
        }

        public void Update(ProjectProperty projectProperty)
        {
            _projectPropertyDB.Update(projectProperty);
        }

        public void Delete(Guid propertyId)
        {
            _projectPropertyDB.Delete(propertyId);
        }

        /// <summary>
        /// Returns all properties from the server in one dictionary keyed by Guid.
        /// </summary>
        public IDictionary<Guid, ProjectProperty> LoadAll()
        {
            return _projectPropertyDB.LoadAll();
        }

        /// <summary>
        /// Asks the server whether the property with this id is in use.
        /// </summary>
        public bool IsInUse(Guid propertyId)
        {
            return _projectPropertyDB.IsInUse(propertyId);
        }
    }
}
