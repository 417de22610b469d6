// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the types of projects.</summary>
    public interface IProjectTypeDB
    {
        Guid Save(ProjectType projectType);

        void Update(ProjectType projectType);

        void Delete(Guid projectTypeId);

        IList<ProjectType> LoadAll();

        bool IsUsed(Guid id);

        UpdateBag<ProjectType> Update(UpdateBag<ProjectType> projectTypes);
    }
}
