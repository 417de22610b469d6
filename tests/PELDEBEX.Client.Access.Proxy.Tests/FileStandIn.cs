using System;
using System.IO;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>A stand-in server for one test class, and the client's local folders in a folder of their own.</summary>
    public sealed class FileStandIn : IDisposable
    {
        public readonly StandIn Server = new StandIn();
        /// <summary>
        /// A folder of its own for each fixture, removed with it in Dispose.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "peldebex-files-" + Guid.NewGuid().ToString("N"));

        /// <summary>Points Global at the stand-in and at fresh local folders; gives the base URL.</summary>
        public string Use()
        {
            // Each call gets a fresh subfolder, so every test starts on empty local folders while
            // the server is shared.
            var local = Path.Combine(Folder, Guid.NewGuid().ToString("N"));
            Global.Global.TempPath = Path.Combine(local, "Temp");
            Global.Global.DataPath = Path.Combine(local, "Data");
            Global.Global.FileTransferPath = Path.Combine(local, "FileTransfer");
            Global.Global.CommentCachePath = Path.Combine(local, "CommentCache");
            Global.Global.UserPath = Path.Combine(local, "User");
            return Server.PointGlobalAtIt();
        }

        public string NewFile(string name, params byte[] bytes)
        {
            var path = Path.Combine(Global.Global.DataPath, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        public void Dispose()
        {
            Server.Dispose();
            // The paths are cleared so that later classes do not write into the folder deleted
            // below.
            Global.Global.TempPath = Global.Global.DataPath = Global.Global.FileTransferPath = Global.Global.CommentCachePath = Global.Global.UserPath = null;
            // Directory.Delete throws when the folder is missing.
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
        }
    }
}
