// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the items that are created by themselves with a project.</summary>
    public interface IProjectAutoItemDB
    {
        IList<ProjectAutoItem> LoadAll();

        void Update(ProjectAutoItem autoItem);

        void Delete(ProjectAutoItem autoItem);

        void Save(ProjectAutoItem autoItem);
    }
}
