using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class TasksTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public TasksTests(StandIn fixture)
        {
            _baseUrl = fixture.PointGlobalAtIt();
        }

        [Fact]
        public void TasksAreSavedWithTheirAttachmentsListedUpdatedAndDeleted()
        {
            var tasks = new TaskDBImpl(_baseUrl);
            var first = tasks.Save(new Task { Attachments = { Attachment("minutes") } });
            var second = tasks.Save(new Task());
            // Get returns the saved attachment with the BinaryFileId set by the upload.
            Assert.Equal("minutes", Downloaded(tasks.Get(first.Id).Attachments.Single()));

            var listed = tasks.LoadAllListView(1).Data;
            Assert.Equal(2, listed.Count);
            tasks.Update(first);
            // Delete takes list views, so the second task is picked out of page 1.
            tasks.Delete(listed.Where(view => view.Id == second.Id).ToList());
            Assert.Null(tasks.Get(second.Id));
        }

        [Fact]
        public void MetasStatusesPrioritiesAndTypesOfTasksGoThroughUpdateBags()
        {
            var metas = new TaskMetaDBImpl(_baseUrl);
            ServiceRounds.UpdateBag<TaskMeta>(metas.Update, metas.LoadAll);
            var statuses = new TaskStatusDBImpl(_baseUrl);
            ServiceRounds.UpdateBag<TaskStatus>(statuses.Update, statuses.LoadAll);
            var priorities = new TaskPriorityDBImpl(_baseUrl);
            ServiceRounds.UpdateBag<TaskPriority>(priorities.Update, priorities.LoadAll);
            var types = new TaskTypeDBImpl(_baseUrl);
            ServiceRounds.UpdateBag<TaskType>(types.Update, types.LoadAll);
        }

        [Fact]
        public void TemplatesAndTemplateListsAreSavedListedDeletedAndBuilt()
        {
            var templates = new TaskTemplateDBImpl(_baseUrl);
            var template = templates.Save(new TaskTemplate { Attachments = { Attachment("checklist") } });
            // A second template is saved and updated in one line, so LoadAll counts 2.
            templates.Update(templates.Save(new TaskTemplate()));
            Assert.Equal("checklist", Downloaded(templates.Load(template.Id).Attachments.Single()));
            Assert.Equal(2, templates.LoadAll().Count);

            var lists = new TaskTemplateListDBImpl(_baseUrl);
            var list = lists.Save(new TaskTemplateList { TaskTemplates = { template } });
            var other = lists.Save(new TaskTemplateList());
            Assert.Equal(list.Id, lists.Get(list.Id).Id);
            // Both lists are expected in the list view, and one remains after Delete.
            Assert.Equal(2, lists.LoadAllListView().Count);
            lists.Update(list);
            lists.Delete(other.Id);
            Assert.Equal(list.Id, lists.LoadAll().Single().Id);

            // Builds tasks from the list for one random project id. The test only checks that no
            // exception is thrown.
            new TaskTemplateListBuildDBImpl(_baseUrl).CreateTasks(list.Id, EntityType.Project, new List<Guid> { Guid.NewGuid() });
            // No recurrences exist for a random id.
            Assert.Empty(new RecurrenceDBImpl(_baseUrl).ReadAll(Guid.NewGuid()));
        }

        private static TaskAttachment Attachment(string text)
        {
            var file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            return new TaskAttachment { TempLoc = file };
        }

        private string Downloaded(TaskAttachment attachment)
        {
            // DownloadFromServerToClient returns a local file path, which is read whole here.
            return File.ReadAllText(new BinaryFileTransferImpl(_baseUrl).DownloadFromServerToClient(attachment.BinaryFileId));
        }
    }
}
