/*
 * Client-side access to tasks, built on the EntityDBImpl base class, which supplies Proxy,
 * BinaryFileTransfer and LargeQueryTransfer. Save and Update first upload every attachment that
 * has no binary file id, and only then send the task, so the server receives the new ids. The list
 * loaders build PageSortFilter requests, sorted in descending order, and call LoadAllListView.
 * When the server raises LargeQueryException, they fetch the same result through
 * LargeQueryTransfer. The remaining members forward straight to Proxy.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TaskDBImpl : EntityDBImpl<ServerCluster.Client.ITaskDB, Task, TaskListView>, ITaskDB
    {
        public TaskDBImpl(string baseUri)
            : base(baseUri)
        {
        }

        /// <summary>
        /// This field is also reused by LoadAllListView below, both for sorting and for the
        /// date-range filters.
        /// </summary>
        protected override string DefaultSortField
        {
            get
            {
                return StringResources.Get(13628);
            }
        }
        /// <summary>
        /// A null Attachments list makes the foreach throw before anything is saved.
        /// </summary>
        public override Task Save(Task task)
        {
            // Every uploaded file is credited to the task's owner through this entity.
            var entity = new Entity(EntityType.Task, task.OwnerId);
            foreach (var attachment in task.Attachments)
            {
                var fileUploadArgs = new FileUploadArgs { Filename = attachment.TempLoc, AuthorEntity = entity };
                // Attachments that already have a file id are skipped, so a retry does not upload
                // them again; if one upload throws, the task is not saved, but attachments
                // uploaded before it keep their new ids.
                if (attachment.BinaryFileId == Guid.Empty)
                    attachment.BinaryFileId = BinaryFileTransfer.UploadFromClientToServer(fileUploadArgs);
            }
            return base.Save(task);
        }

        /// <summary>
        /// Same upload-first sequence as Save, so attachments added while editing are uploaded
        /// before the update is sent.
        /// </summary>
        public override Task Update(Task task)
        {
            var entity = new Entity(EntityType.Task, task.OwnerId);
            foreach (var attachment in task.Attachments)
            {
                var fileUploadArgs = new FileUploadArgs { Filename = attachment.TempLoc, AuthorEntity = entity };
                if (attachment.BinaryFileId == Guid.Empty)
                    attachment.BinaryFileId = BinaryFileTransfer.UploadFromClientToServer(fileUploadArgs);
            }
            return base.Update(task);
        }
        #region ITaskDB Members

        public IList<TaskListView> MarkAsCompleted(IList<TaskListView> taskListViews)
        {
            return Proxy.MarkAsCompleted(taskListViews);
        }

        /// <summary>
        /// Page 1 sized latestNumber in descending order returns just the first latestNumber rows;
        /// for example, 5 yields at most 5 tasks.
        /// </summary>
        public ListResponse<TaskListView> LoadAllTopLatest(int latestNumber)
        {
            try
            {
                var pageSortFilter = new PageSortFilter
                {
                    PageSize = latestNumber,
                    PageNumber = 1,
                    Sorters = new List<Sorter>
                    {
                        new Sorter(StringResources.Get(10320), SortDirection.DESC),
                    }
                };

                return Proxy.LoadAllListView(pageSortFilter);
            }
            catch (LargeQueryException ex)
            {
                // LargeQueryTransfer comes from the base class, unlike the SMS proxies, which
                // create their own helper.
                return LargeQueryTransfer.GetObject<ListResponse<TaskListView>>(ex.Message);
            }
        }

        public IList<TaskListView> LoadAllTopLatestNotCompletedTasks(int latestNumber)
        {
            try
            {
                // Same top-N pattern as LoadAllTopLatest, with a Less filter added to narrow the
                // rows.
                var pageSortFilter = new PageSortFilter
                                         {
                                             PageSize = latestNumber,
                                             PageNumber = 1,
                                             Sorters = new List<Sorter>
                                                           {
                                                               new Sorter(StringResources.Get(13650),
                                                                          SortDirection.DESC),
                                                           },
                                             Filters = new List<Filter>
                                                           {
                                                               new Filter(StringResources.Get(13668),
                                                                          StringResources.Get(13702),
                                                                          FilterOperation.Less)
                                                           }
                                         };

                // Only Data is returned, so the total count from the server is dropped.
                return Proxy.LoadAllListView(pageSortFilter).Data;
            }
            catch (LargeQueryException ex)
            {
                return LargeQueryTransfer.GetObject<ListResponse<TaskListView>>(ex.Message).Data;
            }
        }

        public IDictionary<string, int> GetTaskStatusReport(Guid userId)
        {
            return Proxy.GetTaskStatusReport(userId);
        }

        public void DismissPopupReminders(IList<Guid> taskIds)
        {
            Proxy.DismissPopupReminders(taskIds);
        }

        public void Snooze(IList<Guid> taskIds, TimeSpan snoozeDuration)
        {
            Proxy.Snooze(taskIds, snoozeDuration);
        }

        public ListResponse<TaskListView> LoadAllListView(DateTime from, DateTime to, int pageNumber)
        {
            try
            {
                var filters = new List<Filter>();
                // A date equal to the matching Constants bound means that side is open and gets no
                // filter; otherwise the value is converted to UTC and formatted with a resource
                // format. For example, from equal to AllFromTime and to set to a real date gives
                // only the LessThanOrEqual filter.
                if (from.Date != Constants.AllFromTime.Date) filters.Add(new Filter(DefaultSortField, from.ToUniversalTime().ToString(StringResources.Get(10296)), FilterOperation.GreatThanOrEqual));
                if (to.Date != Constants.AllToTime.Date) filters.Add(new Filter(DefaultSortField, to.ToUniversalTime().ToString(StringResources.Get(10296)), FilterOperation.LessThanOrEqual));
                // The page size is fixed by ObjectGlobal.DefaultPageSize, and callers choose only
                // the page number.
                var pageSortFilter = new PageSortFilter
                {
                    PageSize = ObjectGlobal.DefaultPageSize,
                    PageNumber = pageNumber,
                    Sorters = new List<Sorter>
                    {
                        new Sorter(DefaultSortField, SortDirection.DESC),
                    },
                    Filters = filters
                };

                return Proxy.LoadAllListView(pageSortFilter);
            }
            catch (LargeQueryException ex)
            {
                return LargeQueryTransfer.GetObject<ListResponse<TaskListView>>(ex.Message);
            }
        }
        #endregion
    }
}
