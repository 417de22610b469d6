/*
 * Runs every Outlook exclusion and header-pair proxy through the shared round in Jobs, then
 * through their extra calls. Owner is static, so every test and service here lists under the same
 * id. The results of Count, LoadAllDistinctFolderIds and the two id updates are not checked; those
 * calls only have to complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class OutlookSyncTests : IClassFixture<StandIn>
    {
        private static readonly Guid Owner = Guid.NewGuid();
        private readonly string _baseUrl;

        public OutlookSyncTests(StandIn standIn)
        {
            _baseUrl = standIn.PointGlobalAtIt();
        }

        [Fact]
        public void EveryHeaderPairAndExclusionServiceKeepsListsAndDeletes()
        {
            Exclusions(new OutlookContactExclusionDBImpl(_baseUrl));
            Exclusions(new OutlookContactOutlookExclusionDBImpl(_baseUrl));
            Exclusions(new OutlookCategoryExclusionDBImpl(_baseUrl));
            Exclusions(new OutlookCategoryOutlookExclusionDBImpl(_baseUrl));
            Exclusions(new OutlookCalendarExclusionDBImpl(_baseUrl));
            Exclusions(new OutlookCalendarOutlookExclusionDBImpl(_baseUrl));
            Exclusions(new OutlookEmailExclusionDBImpl(_baseUrl));
            Exclusions(new OutlookEmailOutlookExclusionDBImpl(_baseUrl));
            HeaderPairs(new OutlookContactHeaderPairDBImpl(_baseUrl));
            HeaderPairs(new OutlookCategoryHeaderPairDBImpl(_baseUrl));
            HeaderPairs(new OutlookCalendarHeaderPairDBImpl(_baseUrl));
            HeaderPairs(new OutlookEmailHeaderPairDBImpl(_baseUrl));

            var calendar = new OutlookCalendarHeaderPairDBImpl(_baseUrl);
            // Update takes the list of added pairs, with null for its other two arguments, and
            // returns the saved pairs. Single requires exactly one.
            var added = calendar.Update(new List<OutlookCalendarHeaderPair> { new OutlookCalendarHeaderPair() }, null, null).Single();
            Assert.Contains(added.Id, calendar.LoadAll(Owner).Select(pair => pair.Id));
            // SaveOrUpdate with both flags false only has to complete.
            new OutlookContactHeaderPairDBImpl(_baseUrl).SaveOrUpdate(new OutlookContactHeaderPair(), false, false);
        }

        [Fact]
        public void EmailPairsPastTheLargeResultLimitArePagedInThroughFiles()
        {
            var db = new OutlookEmailHeaderPairDBImpl(_baseUrl);
            // Six pairs are saved, and the listing only has to include them all, whatever else the
            // owner already holds.
            var ids = Enumerable.Range(0, 6).Select(_ => db.Save(new OutlookEmailHeaderPair()).Id).ToList();

            Assert.Subset(new HashSet<Guid>(db.LoadAll(Owner).Select(pair => pair.Id)), new HashSet<Guid>(ids));
        }

        private static void Exclusions<T>(IOutlookExclusionDB<T> db)
            where T : IObjectBase, new()
        {
            // Deletion goes by id, while the listing by Owner supplies the ids that Jobs compares.
            Jobs.SaveReadUpdateListDelete(db, () => db.LoadAll(Owner).Select(item => item.Id), item => db.Delete(item.Id));
            db.Count(Owner);
        }

        private static void HeaderPairs<T>(IOutlookEntityHeaderPairDB<T> db)
            where T : IObjectBase, new()
        {
            Jobs.SaveReadUpdateListDelete(db, () => db.LoadAll(Owner).Select(item => item.Id), item => db.Delete(item.Id));
            db.Count(Owner);
            db.LoadAllDistinctFolderIds(Owner);
            db.UpdateStoreIds(Owner, new Dictionary<string, string> { ["old"] = "new" });
            // UpdateFolderIds takes tuples of four strings, and one tuple is enough to run the
            // call.
            db.UpdateFolderIds(Owner, new List<(string, string, string, string)> { ("entry", "store", "newEntry", "newStore") });
        }
    }
}
