/*
 * Tests BinaryFileService against the FileStandIn fixture: how uploads get a server id, how
 * UpdateClientBinaryFile finds a local copy in the data folder, the temp folder or a folder it is
 * given, and how account signature images go up and come down through AccountDBImpl. Each test
 * instance calls Use() on the shared fixture and puts an uninitialised RemoteServerProvider into
 * ServerProvider's private static field, and Dispose clears that field again, so the static
 * provider is set only while one test runs. Saved uploads through the service under test, while
 * OnServerOnly uploads through BinaryFileTransferImpl directly. Several tests change Global.Global
 * paths, which the later asserts depend on.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class BinaryFileServiceTests : IClassFixture<FileStandIn>, IDisposable
    {
        /// <summary>
        /// Reflection handle on ServerProvider's private static "server" field; if the field is not
        /// found, GetField returns null and the constructor's SetValue throws, so every test in the
        /// class fails at setup.
        /// </summary>
        private static readonly FieldInfo Provider = typeof(ServerProvider).GetField("server", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly FileStandIn _standIn;

        public BinaryFileServiceTests(FileStandIn standIn)
        {
            _standIn = standIn;
            // xUnit builds a new instance of this class for each test while the fixture is shared,
            // so Use() runs before every test.
            standIn.Use();
            // ServerProvider.Server as after a log-in, without the provider's constructor, which logs in (the stand-in refuses the licence).
            Provider.SetValue(null, FormatterServices.GetUninitializedObject(typeof(RemoteServerProvider)));
        }

        /// <summary>
        /// Resets the static field to null after each test, so the uninitialised provider never
        /// outlives the test that set it.
        /// </summary>
        public void Dispose() => Provider.SetValue(null, null);

        /// <summary>
        /// Every call builds a new service with a new BinaryFileCacheService, so anything a later
        /// call still finds cannot come from state held by an earlier service object.
        /// </summary>
        private static BinaryFileService NewService() => new BinaryFileService(new BinaryFileCacheService());

        /// <summary>
        /// Writes a one-byte file under the given name and saves it as a SignatureImage of a random
        /// Account entity; the tests then expect BinaryFileId to be set and FileFullPath to be
        /// cleared.
        /// </summary>
        private ServerFile Saved(string name, byte value)
        {
            var file = new ServerFile { FileFullPath = _standIn.NewFile(name, value) };
            NewService().SaveOrUpdateBinaryFile(file, new Entity(EntityType.Account, Guid.NewGuid()), BinaryFileUploadType.SignatureImage);
            return file;
        }

        /// <summary>
        /// Uploads as a Photo with a null entity and copies the server's answer into the ServerFile
        /// with RefreshServerFile; BinaryFileService is not used here, so its cache has no entry
        /// for the file.
        /// </summary>
        private ServerFile OnServerOnly(string name, byte value)
        {
            var file = new ServerFile();
            file.RefreshServerFile(new BinaryFileTransferImpl(Global.Global.CurrentConnection.ConnectionBaseUrl)
                .UploadFromClientToServer(new FileUploadArgs(null, BinaryFileUploadType.Photo, _standIn.NewFile(name, value))), null);
            return file;
        }

        [Fact]
        public void SavedFilesAreCachedAndTheCacheOutlivesTheService()
        {
            // The expected paths show that NewFile writes into Global.Global.DataPath and that the
            // cache maps each id back to that original file; for example, a.png with byte 1
            // resolves to DataPath/a.png.
            var first = Saved("a.png", 1);
            var second = Saved("b.png", 2);
            Assert.NotEqual(Guid.Empty, first.BinaryFileId);
            Assert.Null(first.FileFullPath);

            NewService().UpdateClientBinaryFile(first);
            NewService().UpdateClientBinaryFile(second);

            Assert.Equal(Path.Combine(Global.Global.DataPath, "a.png"), first.FileFullPath);
            Assert.Equal(Path.Combine(Global.Global.DataPath, "b.png"), second.FileFullPath);
        }

        [Fact]
        public void MissDownloadsOnceThenHits()
        {
            var file = OnServerOnly("c.jpg", 3);
            var service = NewService();

            // With isDownload false, a cache miss leaves FileFullPath null instead of fetching the
            // file.
            service.UpdateClientBinaryFile(file, isDownload: false);
            Assert.Null(file.FileFullPath);
            // The default call downloads on a miss; the asserts expect the copy in TempPath and
            // holding the single byte 3.
            service.UpdateClientBinaryFile(file);
            var downloaded = file.FileFullPath;
            // A new service gives back the same path rather than a second download, so the first
            // download was recorded outside the service object.
            NewService().UpdateClientBinaryFile(file);

            Assert.StartsWith(Global.Global.TempPath, downloaded);
            Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(downloaded));
            Assert.Equal(downloaded, file.FileFullPath);
        }

        [Fact]
        public void DownloadIntoAFolderNeverOverwrites()
        {
            var file = OnServerOnly("d.txt", 5);
            var folder = Directory.CreateDirectory(Path.Combine(Global.Global.DataPath, "Documents")).FullName;
            NewService().UpdateClientBinaryFile(file, folder);
            var first = file.FileFullPath;
            File.WriteAllBytes(first, new byte[] { 9 });

            // Pointing FileTransferPath at a new folder gives the next call a cache that knows
            // nothing of the first download, so it has to download again into the same folder.
            Global.Global.FileTransferPath = Path.Combine(Global.Global.DataPath, "OtherCache");
            NewService().UpdateClientBinaryFile(file, folder);

            Assert.Equal(folder, Path.GetDirectoryName(file.FileFullPath));
            // The second download must pick a new name: the first file keeps the byte 9 written
            // over it, and the new one holds 5.
            Assert.NotEqual(first, file.FileFullPath);
            Assert.Equal(new byte[] { 9 }, File.ReadAllBytes(first));
            Assert.Equal(new byte[] { 5 }, File.ReadAllBytes(file.FileFullPath));
            // Downloads into a given folder are expected to leave nothing behind in TempPath.
            Assert.Empty(Directory.GetFiles(Global.Global.TempPath, "*", SearchOption.AllDirectories));
        }

        [Fact]
        public void HarmlessMistakes()
        {
            // A ServerFile that was never uploaded keeps the path it was given;
            // UpdateClientBinaryFile does not clear it.
            var none = new ServerFile { FileFullPath = "kept.txt" };
            NewService().UpdateClientBinaryFile(none);
            Assert.Equal("kept.txt", none.FileFullPath);

            var file = Saved("e.txt", 6);
            // Deleting the original leaves the cached path pointing at nothing; the service is
            // then expected to download a fresh copy into TempPath with the byte 6.
            File.Delete(Path.Combine(Global.Global.DataPath, "e.txt"));
            NewService().UpdateClientBinaryFile(file);
            Assert.StartsWith(Global.Global.TempPath, file.FileFullPath);
            Assert.Equal(new byte[] { 6 }, File.ReadAllBytes(file.FileFullPath));
        }

        [Fact]
        public void SignatureImagesOfEmailAccountsGoUpOnceAndComeDownIntoTheSignatureFolder()
        {
            // Only the first two accounts get a signature file, so only they are expected to get a
            // BinaryFileId; the third stays at Guid.Empty.
            var accounts = new[] { new EmailAccount(), new EmailAccount(), new EmailAccount() };
            accounts[0].SignatureServerFile.FileFullPath = _standIn.NewFile("first.png", 1);
            accounts[1].SignatureServerFile.FileFullPath = _standIn.NewFile("second.png", 2);
            var saved = NewAccountDB().Update(new UpdateBag<AccountBase> { AddList = accounts.ToList<AccountBase>() }).AddList.Cast<EmailAccount>().ToList();
            Assert.All(saved.Take(2), account => Assert.NotEqual(Guid.Empty, account.SignatureServerFile.BinaryFileId));
            Assert.Equal(Guid.Empty, saved[2].SignatureServerFile.BinaryFileId);

            // Another computer of the user: its file cache is empty, so LoadAll downloads the images.
            Global.Global.FileTransferPath = Path.Combine(Global.Global.DataPath, "OtherCache");
            var loaded = NewAccountDB().LoadAll(Guid.Empty, true).Cast<EmailAccount>().ToList();
            // Accounts are matched by Id, so the test does not rely on the order LoadAll returns
            // them in.
            var signatures = saved.Take(2).Select(account => loaded.Single(item => item.Id == account.Id).SignatureServerFile).ToList();
            // Downloaded signatures are expected in UserPath/EmailSignature, not in TempPath.
            Assert.All(signatures, file => Assert.Equal(Path.Combine(Global.Global.UserPath, "EmailSignature"), Path.GetDirectoryName(file.FileFullPath)));
            Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(signatures[0].FileFullPath));
            Assert.Equal(new byte[] { 2 }, File.ReadAllBytes(signatures[1].FileFullPath));

            // Saved again, the downloaded images are not uploaded again.
            NewAccountDB().Update(new UpdateBag<AccountBase> { UpdateList = loaded.ToList<AccountBase>() });
            Assert.Equal(saved[0].SignatureServerFile.BinaryFileId, signatures[0].BinaryFileId);
        }

        /// <summary>
        /// Each account DB gets its own fresh BinaryFileService, so signature uploads and downloads
        /// go through the code under test.
        /// </summary>
        private static AccountDBImpl NewAccountDB() => new AccountDBImpl(Global.Global.CurrentConnection.ConnectionBaseUrl, NewService());
    }
}
