using System;
using System.Linq;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class ProjectsTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public ProjectsTests(StandIn fixture)
        {
            _baseUrl = fixture.PointGlobalAtIt();
        }

        [Fact]
        public void ProjectsAreSavedReadListedUpdatedAndDeleted()
        {
            var projects = new ProjectDBImpl(_baseUrl);
            var first = projects.Insert(new ProjectLong());
            var second = projects.Insert(new ProjectLong());
            Assert.Equal(first.Id, projects.Read(first.Id).Id);
            // Both projects inserted above are expected under Guid.Empty as the user id, so the
            // count is 2.
            Assert.Equal(2, projects.LoadAllProjectsByUserId(Guid.Empty).Count);
            projects.Update(first);
            projects.Delete(second.Id);
            Assert.Null(projects.Read(second.Id));
            for (var i = 0; i < 5; i++)
            {
                projects.Insert(new ProjectLong());
            }

            // Of the two projects inserted first, one was deleted and five more were added: 1 + 5
            // = 6, below the limit of 10, so all of them are returned.
            Assert.Equal(6, projects.LoadRecentProjectsByUserId(Guid.Empty, 10).Count);

            var metas = new ProjectMetaDBImpl(_baseUrl);
            ServiceRounds.UpdateBag<ProjectMeta>(metas.Update, metas.LoadAll);
        }

        [Fact]
        public void PropertiesTypesAndAutoItemsOfProjectsAreKeptAndRemoved()
        {
            var properties = new ProjectPropertyDBImpl(_baseUrl);
            var property = properties.Save(new ProjectProperty());
            // Save returns the new property's id. A second property is saved and deleted at once,
            // so only the first is left for the Single below.
            properties.Delete(properties.Save(new ProjectProperty()));
            properties.Update(new ProjectProperty { Id = property });
            Assert.Equal(property, properties.LoadAll().Single().Value.Id);

            var types = new ProjectTypeDBImpl(_baseUrl);
            ServiceRounds.UpdateBag<ProjectType>(types.Update, types.LoadAll);
            var type = types.Save(new ProjectType());
            types.Update(new ProjectType { Id = type });
            types.Delete(type);
            // UpdateBag leaves one type behind, and the type saved, updated and deleted here
            // brings the count back to that one.
            Assert.Single(types.LoadAll());

            var autoItems = new ProjectAutoItemDBImpl(_baseUrl);
            autoItems.Save(new ProjectAutoItem());
            autoItems.Save(new ProjectAutoItem());
            var listed = autoItems.LoadAll();
            autoItems.Update(listed[0]);
            autoItems.Delete(listed[1]);
            Assert.Equal(listed[0].Id, autoItems.LoadAll().Single().Id);
        }
    }
}
