/*
 * Uploads and downloads files through BinaryFileTransferImpl and EmailFileTransferImpl, with local
 * paths under the folders that FileStandIn.Use sets on Global. xUnit creates a new instance for
 * each test, so Use runs again and each test gets its own folder set. The server behind the
 * fixture stays the same for all of them.
 */
using System;
using System.IO;
using System.Linq;
using PELDEBEX.ServerCluster.Object;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    public class FileTransferTests : IClassFixture<FileStandIn>
    {
        private readonly FileStandIn _standIn;
        private readonly BinaryFileTransferImpl _transfer;
        /// <summary>
        /// Counts only the status events whose BytesTotal equals the 200000-byte file, so events
        /// for the small file are left out.
        /// </summary>
        private int _bigChunks;

        public FileTransferTests(FileStandIn standIn)
        {
            _standIn = standIn;
            _transfer = new BinaryFileTransferImpl(standIn.Use());
            _transfer.FileTransferStatus += (sender, e) => _bigChunks += e.BytesTotal == 200000 ? 1 : 0;
        }

        private Guid Upload(string path) => _transfer.UploadFromClientToServer(new FileUploadArgs(new Entity(EntityType.Contact, Guid.NewGuid()), BinaryFileUploadType.Photo, path));

        [Fact]
        public void UploadedFilesComeBackWithTheirBytes()
        {
            // The bytes cycle through 0 to 255, so a misplaced or dropped chunk changes the
            // compared content.
            var big = Enumerable.Range(0, 200000).Select(i => (byte)i).ToArray();
            var first = Upload(_standIn.NewFile("big.bin", big));
            var second = Upload(_standIn.NewFile("small.txt", 1, 2, 3));

            Assert.Equal(big, File.ReadAllBytes(_transfer.DownloadFromServerToClient(first)));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(_transfer.DownloadFromServerToClient(second)));
            Assert.Equal(8, _bigChunks); // 4 chunks up, 4 down
        }

        [Fact]
        public void DuplicateKeepsTheOldBytesWhenTheOriginalIsUpdated()
        {
            // The listing at the end expects note.txt to be the only file left anywhere under
            // TempPath after the save, the duplicate, the update and both opens.
            var original = _transfer.SaveStreamFile(new byte[] { 1, 1 }, new FileUploadArgs(null, BinaryFileUploadType.Note, Path.Combine(Global.Global.TempPath, "note.txt")));
            // The duplicate is taken before the update, so the copy must keep the two-byte
            // content.
            var copy = _transfer.Duplicate(original);
            _transfer.UpdateFile(original, _standIn.NewFile("newer.txt", 2, 2, 2));

            Assert.Equal(new byte[] { 2, 2, 2 }, _transfer.OpenStreamFile(original));
            Assert.Equal(new byte[] { 1, 1 }, _transfer.OpenStreamFile(copy));
            Assert.Equal(new[] { "note.txt" }, Directory.GetFiles(Global.Global.TempPath, "*", SearchOption.AllDirectories).Select(Path.GetFileName));
        }

        [Fact]
        public void ServerFileIsMovedIntoAFolderOfItsOwnAndDeletedOnlyWhenAsked()
        {
            // Without FileUploadArgs the upload returns a server path, whose file name the
            // downloads keep.
            var serverPath = _transfer.UploadFromClientToServer(_standIn.NewFile("report.pdf", 5, 6));

            // With false the server file stays in place. The default call after it takes the file,
            // so a third download fails with an IOException.
            var kept = _transfer.DownloadFromServerToClient(serverPath, false);
            var taken = _transfer.DownloadFromServerToClient(serverPath);

            // Each download lands in its own subfolder directly under TempPath.
            Assert.NotEqual(Path.GetDirectoryName(kept), Path.GetDirectoryName(taken));
            Assert.All(new[] { kept, taken }, path =>
            {
                Assert.Equal(Global.Global.TempPath, Path.GetDirectoryName(Path.GetDirectoryName(path)));
                Assert.Equal(Path.GetFileName(serverPath), Path.GetFileName(path));
                Assert.Equal(new byte[] { 5, 6 }, File.ReadAllBytes(path));
            });
            Assert.ThrowsAny<IOException>(() => _transfer.DownloadFromServerToClient(serverPath));
        }

        [Fact]
        public void EmailFileIsUploadedWithProgress()
        {
            // Built on the connection URL that Global holds after Use, rather than on the returned
            // base URL.
            var email = new EmailFileTransferImpl(Global.Global.CurrentConnection.ConnectionBaseUrl);
            var progress = 0;
            email.OnProgress += (sender, e) => progress++;
            var bytes = new byte[] { 7, 8, 9, 10 };

            email.UploadFile(_standIn.NewFile("mail.eml", bytes));

            // A four-byte file raises progress exactly once.
            Assert.Equal(1, progress);
            // The upload is found by content among the .eml files in the server's FilesFolder, not
            // by name.
            Assert.Contains(Directory.GetFiles(_standIn.Server.FilesFolder, "*.eml"), f => File.ReadAllBytes(f).SequenceEqual(bytes));
        }
    }
}
