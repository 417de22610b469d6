/*
 * Reads and writes project types, both one at a time and as a batched UpdateBag, and checks
 * whether a type id is in use.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IProjectTypeDB
    {
        Guid Save(ProjectType projectType);
        void Update(ProjectType projectType);
        void Delete(Guid projectTypeId);
        IList<ProjectType> LoadAll();

        bool IsUsed(Guid id);

        /// <summary>
        /// The batch overload of Update returns an UpdateBag, while the single-item overload
        /// returns nothing.
        /// </summary>
        UpdateBag<ProjectType> Update(UpdateBag<ProjectType> projectTypes);
    }
}
