/*
 * Gives access to tasks through the generic entity contracts, adding latest-task lists, bulk
 * completion, reminder dismissal and snoozing, a per-user status report, and date-ranged paging.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITaskDB: IEntityDB<Task, TaskListView>, IEntityDB<Task>, IObjectDB<Task>
    {
        ListResponse<TaskListView> LoadAllTopLatest(int latestNumber);

        IList<TaskListView> LoadAllTopLatestNotCompletedTasks(int latestNumber);

        /// mark tasks as completed
        IList<TaskListView> MarkAsCompleted(IList<TaskListView> taskListViews);

        /// <summary>
        /// The report maps string keys to integer counts.
        /// </summary>
        IDictionary<string, int> GetTaskStatusReport(Guid userId);

        void DismissPopupReminders(IList<Guid> taskIds);

        /// <summary>
        /// One snooze duration applies to the whole list of task ids.
        /// </summary>
        void Snooze(IList<Guid> taskIds, TimeSpan snoozeDuration);

        /// <summary>
        /// Pages list views within the from and to range by page number.
        /// </summary>
        ListResponse<TaskListView> LoadAllListView(DateTime from, DateTime to, int pageNumber);
     }
}
