/*
 * Loads all project metadata records and applies batched changes, which are passed in and returned
 * as an UpdateBag.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IProjectMetaDB
    {
        IList<ProjectMeta> LoadAll();

        UpdateBag<ProjectMeta> Update(UpdateBag<ProjectMeta> projectMetas);
    }
}
