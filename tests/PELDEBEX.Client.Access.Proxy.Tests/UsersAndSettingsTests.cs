using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Permission;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.ServerCluster.Server;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class UsersAndSettingsTests : IClassFixture<StandIn>
    {
        private readonly string _baseUrl;

        public UsersAndSettingsTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void UsersGroupsExtensionsAndSavedSearchesAreKeptAndRead()
        {
            var users = new UserDBImpl(_baseUrl);
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };
            // Users are created through Update with ids chosen here, not through a save.
            users.Update(new User { Id = ids[0] });
            users.Update(new User { Id = ids[1] });
            Assert.Equal(ids[0], users.Read(ids[0]).Id);
            Assert.Equal(ids[1], users.UserFromUserId(ids[1]).Id);
            // Both sides are sorted, so ReadAll may return the users in any order.
            Assert.Equal(ids.OrderBy(id => id), users.ReadAll().Select(user => user.Id).OrderBy(id => id));
            users.ChangePassword(ids[0], "new password");

            var extensions = new UserExtensionDBImpl(_baseUrl);
            extensions.Update(new UserExtension());
            // One extension is expected for the first user, even though the one sent had default
            // fields.
            Assert.Single(extensions.Read(ids[0]));
            var groups = new UserGroupDBImpl(_baseUrl);
            Jobs.SaveReadUpdateListDelete(groups, () => groups.LoadAll().Select(group => group.Id), group => groups.Delete(group.Id));
            var searches = new SavedSearchDBImpl(_baseUrl);
            Jobs.SaveReadUpdateListDelete(searches, () => searches.LoadAllListView(1).Data.Select(view => view.Id),
                search => searches.Delete(new List<SavedSearchListView> { new SavedSearchListView { Id = search.Id } }));
        }

        [Fact]
        public void SettingsAreKeptReadUpdatedAndDeletedByKey()
        {
            var server = new ServerSettingDBImpl(_baseUrl);
            server.SaveOrUpdate(new ServerSetting { Key = "ReminderTime", Value = "15" });
            server.SaveOrUpdate(new ServerSetting { Key = "ShowOwnedEmailOnly", Value = "yes" });
            var setting = server.Get("ReminderTime");
            setting.Value = "30";
            // Saving the same key again makes the stored value 30 rather than adding a second
            // setting.
            server.SaveOrUpdate(setting);
            Assert.Equal("30", server.Get("ReminderTime").Value);
            server.Delete("ReminderTime");
            Assert.Null(server.Get("ReminderTime"));
            Assert.Equal("yes", server.Get("ShowOwnedEmailOnly").Value);

            var user = new UserSettingDBImpl(_baseUrl);
            // SaveOrUpdate returns the id, which Get below must match.
            var id = user.SaveOrUpdate(new UserSetting { Key = "Layout", Value = "wide" });
            user.SaveOrUpdate(new UserSetting { Key = "Theme", Value = "dark" });
            Assert.Equal(id, user.Get("Layout").Id);
            user.Remove("Layout");
            Assert.Null(user.Get("Layout"));
            // After Layout is removed, only Theme remains.
            Assert.Equal("dark", user.LoadAll().Single().Value);

            var local = new LocalSettingDBImpl(_baseUrl);
            local.IsShowInternalPhoneCalls();
            local.GetClientMessageMaxCachedTime();
            local.GetClientMessageTimeCheckInterval();
            new ClientConfigDBImpl(_baseUrl).GetConfig(default);
            Assert.Empty(new FormConfigDBImpl(_baseUrl).LoadAll());
        }

        [Fact]
        public void WorkstationReadsAnUploadedFileAndNothingForNoFile()
        {
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "workstation");
            // FileUploadArgs takes the path as its third argument, and the first two are left null
            // and default.
            var id = new BinaryFileTransferImpl(_baseUrl).UploadFromClientToServer(new FileUploadArgs(null, default, file));
            var workstation = new WorkstationDBImpl(_baseUrl);

            Assert.Equal("workstation", File.ReadAllText(workstation.ReadPathByBinaryItemId(id)));
            // Guid.Empty gives an empty string rather than a path.
            Assert.Equal(string.Empty, workstation.ReadPathByBinaryItemId(Guid.Empty));
        }
    }
}
