using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// Properties are keyed by Guid. Save returns the new id, LoadAll returns the properties keyed
    /// by id, and IsInUse takes the same id that Delete takes.
    /// </summary>
    public interface IProjectPropertyDB
    {
        /// <summary>
        /// Save a new project property.
        /// </summary>
        Guid Save(ProjectProperty projectProperty);

        /// <summary>
        /// Update a existing project property.
        /// </summary>
        void Update(ProjectProperty projectProperty);

        /// <summary>
        /// Delete a existing project property.
        /// </summary>
        void Delete(Guid propertyId);

        /// <summary>
        /// Load all of project properties.
        /// </summary>
        IDictionary<Guid, ProjectProperty> LoadAll();

        /// <summary>
        /// Check if project property is used.
        /// </summary>
        /// <returns>True if the project property is used.</returns>
        bool IsInUse(Guid propertyId);
    }
}
