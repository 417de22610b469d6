// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the custom fields of projects.</summary>
    public interface IProjectMetaDB
    {
        IList<ProjectMeta> LoadAll();

        UpdateBag<ProjectMeta> Update(UpdateBag<ProjectMeta> projectMetas);
    }
}
