/*
 * Loads task priorities, checks by id whether one is in use, and applies batched changes as an
 * UpdateBag.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITaskPriorityDB
    {
        IList<TaskPriority> LoadAll();

        bool IsUsed(Guid id);

        UpdateBag<TaskPriority> Update(UpdateBag<TaskPriority> taskPriorities);
    }
}
