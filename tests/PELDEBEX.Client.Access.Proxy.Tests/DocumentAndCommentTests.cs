/*
 * Tests DocumentItemDBImpl, VersionDBImpl and CommentDBImpl against the FileStandIn fixture.
 * Document Insert uploads the file named in TempLoc and Read downloads it again to a TempLoc; a
 * Copy keeps the old bytes while Update gives the original new ones. VersionDBImpl records which
 * version of a document is in use and gives that record back through any new instance until the
 * latest is synced or a check-in happens. Comment html is read from Global.Global.CommentCachePath
 * and downloaded again once those files are deleted, with OnProgress raised on each download.
 */
using System;
using System.IO;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Object;
using Xunit;
using Version = PELDEBEX.ServerCluster.Document.Version;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>Documents with their files, their versions and the local record of the version in use; comments with their files.</summary>
    public class DocumentAndCommentTests : IClassFixture<FileStandIn>
    {
        private readonly FileStandIn _standIn;
        private readonly string _baseUrl;
        private readonly DocumentItemDBImpl _documents;

        public DocumentAndCommentTests(FileStandIn standIn)
        {
            _standIn = standIn;
            _baseUrl = standIn.Use();
            _documents = new DocumentItemDBImpl(_baseUrl);
        }

        /// <summary>
        /// The bytes travel in TempLoc; the upload args only name a Document entity with an empty
        /// id and the Note upload type, with a null path.
        /// </summary>
        private DocumentLong Insert(string name, params byte[] bytes) => _documents.Insert(
            new DocumentLong { Document = new Document { Name = name }, TempLoc = _standIn.NewFile(name, bytes) },
            new FileUploadArgs(new Entity(EntityType.Document, Guid.Empty), BinaryFileUploadType.Note, null), Guid.Empty);

        [Fact]
        public void DocumentFilesAreUploadedReadUpdatedAndCopied()
        {
            var plan = Insert("plan.txt", 1, 2).Document;
            var notes = Insert("notes.txt", 3).Document;

            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(_documents.Read(Guid.Empty, plan.Id).TempLoc));
            // Reading by LatestVersionId through VersionDBImpl shows that Insert records a latest
            // version holding the file.
            Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(new VersionDBImpl(_baseUrl).Read(notes.LatestVersionId).TempLoc));

            // The copy is made before the update, so it keeps { 1, 2 } while plan gets { 4, 4, 4
            // }.
            var copy = _documents.Copy(_documents.Read(Guid.Empty, plan.Id), Guid.Empty).Document;
            _documents.Update(Guid.Empty, plan, _standIn.NewFile("plan-2.txt", 4, 4, 4));

            Assert.NotEqual(plan.Id, copy.Id);
            Assert.Equal(new byte[] { 4, 4, 4 }, File.ReadAllBytes(_documents.Read(Guid.Empty, plan.Id).TempLoc));
            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(_documents.Read(Guid.Empty, copy.Id).TempLoc));
        }

        [Fact]
        public void SyncedVersionIsUsedUntilTheLatestOrACheckIn()
        {
            var document = Guid.NewGuid();
            var older = new Version { Id = Guid.NewGuid(), CreatedOn = DateTime.Now.AddDays(-1) };
            var latest = new Version { Id = Guid.NewGuid(), CreatedOn = DateTime.Now };
            var versions = new[] { latest, older };
            var versionDb = new VersionDBImpl(_baseUrl);
            // With nothing synced, the latest version is expected to be the current one.
            Assert.Equal(latest.Id, versionDb.GetCurrentVersionItemId(document, versions));

            Assert.True(versionDb.SyncVersion(new SyncVersionItem(document, older.Id), latest.Id));
            // A new VersionDBImpl sees the synced older version, so the record is kept outside the
            // instance that made it.
            Assert.Equal(older.Id, new VersionDBImpl(_baseUrl).GetCurrentVersionItemId(document, versions));
            Assert.True(versionDb.SyncVersion(new SyncVersionItem(document, latest.Id), latest.Id));
            Assert.Equal(latest.Id, versionDb.GetCurrentVersionItemId(document, versions));

            versionDb.SyncVersion(new SyncVersionItem(document, older.Id), latest.Id);
            // Older is synced again first, so only the check-in can account for latest being
            // current afterwards.
            _documents.CheckIn(Guid.Empty, new VersionRequest { DocumentId = document });
            Assert.Equal(latest.Id, versionDb.GetCurrentVersionItemId(document, versions));
        }

        [Fact]
        public void CommentsAreKeptLocallyAndDownloadedWhenTheLocalFileIsGone()
        {
            var comments = new CommentDBImpl(_baseUrl);
            var first = comments.SetComment("<p>first</p>", new Entity(EntityType.Contact, Guid.NewGuid()));
            var second = comments.SetComment("<p>second</p>", new Entity(EntityType.Contact, Guid.NewGuid()));
            var downloads = 0;
            var again = new CommentDBImpl(_baseUrl);
            // The counter hooks only into again, so downloads made by comments are not counted.
            again.OnProgress += (sender, e) => downloads++;

            Assert.Equal("<p>first</p>", again.GetComment(first));
            // No download is expected, because the html saved by the other instance is found in
            // the local cache.
            Assert.Equal(0, downloads);
            // Emptying the cache folder forces the next two reads through again to download, which
            // makes the count 2.
            Array.ForEach(Directory.GetFiles(Global.Global.CommentCachePath), File.Delete);
            Assert.Equal("<p>second</p>", again.GetComment(second));
            // Contains rather than Equal, so the file may hold more than the bare html.
            Assert.Contains("<p>first</p>", File.ReadAllText(again.GetCommentFile(first)));
            Assert.Equal("<p>first</p>", comments.GetComment(first));
            Assert.Equal(2, downloads);
            // An empty id is expected to give an empty string, not null.
            Assert.Equal(string.Empty, comments.GetComment(Guid.Empty));
        }
    }
}
