// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the tasks' custom fields.</summary>
    public interface ITaskMetaDB
    {
        IList<TaskMeta> LoadAll();

        UpdateBag<TaskMeta> Update(UpdateBag<TaskMeta> taskMetas);
    }
}
