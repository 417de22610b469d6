/*
 * Loads task statuses, checks whether one is in use, and applies batched changes as an UpdateBag.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITaskStatusDB
    {
        IList<TaskStatus> LoadAll();

        bool IsUsed(Guid id);

        UpdateBag<TaskStatus> Update(UpdateBag<TaskStatus> taskStatuses);
    }
}
