using System;
using System.IO;

namespace PELDEBEX.Utils.Common
{
    public static class Disk
    {
        /// <summary>Deletes a file, and says false instead of throwing when it can't.</summary>
        public static bool SafeDelete(string filePath)
        {
            try
            {
                if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Creates a new, empty folder of its own under <paramref name="parentPath"/>.</summary>
        public static string GetTempFolder(string parentPath)
        {
            var folder = Path.Combine(parentPath, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>A full path to a file name not yet taken in <paramref name="folder"/>, with the given extension.</summary>
        public static string GetTempFileNameWithFullPath(string folder, string fileExt)
        {
            Directory.CreateDirectory(folder);
            string filePath;
            do
            {
                filePath = Path.Combine(folder, Guid.NewGuid().ToString("N") + fileExt);
            }
            while (File.Exists(filePath));
            return filePath;
        }
    }
}
