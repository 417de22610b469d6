/*
 * Checks CommentDao and SyncVersionDao against files in a temp folder made in the constructor and
 * removed with its contents in Dispose. xUnit builds a new instance per test, so each test works
 * in its own folder. A new CommentDao is made for each call, which shows that every write reaches
 * the file and that the next instance reads it.
 */
using System;
using System.IO;
using PELDEBEX.Client.Access.Proxy;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class LocalRecordTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "peldebex-tests-" + Guid.NewGuid().ToString("N"));

        public LocalRecordTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void CommentPathIsReadBackByANewDaoOnTheSameFile()
        {
            var file = Path.Combine(_folder, "comments.json");
            var first = Guid.NewGuid();
            var second = Guid.NewGuid();
            new CommentDao(file).SaveOrUpdate(first, @"C:\files\a.txt");
            new CommentDao(file).SaveOrUpdate(second, @"C:\files\b.txt");
            // Saving the first id again replaces its path instead of adding a second entry.
            new CommentDao(file).SaveOrUpdate(first, @"C:\files\c.txt");

            var reopened = new CommentDao(file);
            Assert.Equal(@"C:\files\c.txt", reopened.GetPath(first));
            Assert.Equal(@"C:\files\b.txt", reopened.GetPath(second));
            Assert.Null(reopened.GetPath(Guid.NewGuid()));
        }

        [Fact]
        public void BrokenCommentFileIsStartedAfresh()
        {
            var file = Path.Combine(_folder, "comments.json");
            // A file that is not valid JSON reads as empty and is overwritten by the next save.
            File.WriteAllText(file, "not json");
            var id = Guid.NewGuid();

            var dao = new CommentDao(file);
            Assert.Null(dao.GetPath(id));
            dao.SaveOrUpdate(id, "x.txt");
            Assert.Equal("x.txt", new CommentDao(file).GetPath(id));
        }

        [Fact]
        public void SyncVersionIsKeptFoundUpdatedAndDeleted()
        {
            var dao = new SyncVersionDao(Path.Combine(_folder, "sync.txt"));
            var document = Guid.NewGuid();
            var other = new SyncVersionItem(Guid.NewGuid(), Guid.NewGuid());
            var item = new SyncVersionItem(document, Guid.NewGuid());

            Assert.True(dao.SaveOrUpdate(other));
            Assert.True(dao.SaveOrUpdate(item));
            // Saving a document with the version it already has returns false. A different version
            // returns true and replaces it.
            Assert.False(dao.SaveOrUpdate(new SyncVersionItem(document, item.CurrentVersionItemId)));
            Assert.Equal(item, dao.FindById(document));

            var newer = new SyncVersionItem(document, Guid.NewGuid());
            Assert.True(dao.SaveOrUpdate(newer));
            Assert.Equal(newer, dao.FindById(document));

            Assert.True(dao.Delete(document));
            Assert.Null(dao.FindById(document));
            // Delete returns false once the entry is gone, and the other document is still found.
            Assert.False(dao.Delete(document));
            Assert.Equal(other, dao.FindById(other.DocumentItemId));
        }
    }
}
