// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the tasks.</summary>
    public interface ITaskDB : IEntityDB<Module.Task, Module.TaskListView>
    {
        IList<Module.TaskListView> MarkAsCompleted(IList<Module.TaskListView> taskListViews);

        IDictionary<string, int> GetTaskStatusReport(Guid userId);

        void DismissPopupReminders(IList<Guid> taskIds);

        void Snooze(IList<Guid> taskIds, TimeSpan snoozeDuration);
    }
}
