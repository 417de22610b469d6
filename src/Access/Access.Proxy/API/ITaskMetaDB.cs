/*
 * Loads all task metadata records and applies batched changes, which are passed in and returned as
 * an UpdateBag.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITaskMetaDB
    {
        IList<TaskMeta> LoadAll();

        UpdateBag<TaskMeta> Update(UpdateBag<TaskMeta> taskMetas);
    }
}
