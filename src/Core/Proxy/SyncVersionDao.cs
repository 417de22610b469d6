/*
 * Keeps a mapping from document item ids to current version item ids in a plain text file, one
 * record per line. Every public method reads the whole file, searches it as a string and, when
 * something changes, rewrites the whole file. Read creates an empty file on first use, so a
 * missing file counts as an empty store.
 */
using System;
using System.IO;

namespace PELDEBEX.Client.Access.Proxy
{
    public class SyncVersionDao : ISyncVersionDao
    {
        /// <summary>
        /// Path of the backing text file; the file is created if it does not exist yet.
        /// </summary>
        private string _dataFilePath;
        public SyncVersionDao(string dataFilePath)
        {
            _dataFilePath = dataFilePath;
        }

        public bool SaveOrUpdate(SyncVersionItem syncVersionItem)
        {
            // Reads the whole file once and reuses that text both for the lookup and for building
            // the new content.
            var content = Read();
            var originalSyncVersionItem = FindById(content, syncVersionItem.DocumentItemId);
            // Nothing is written when == reports the stored item equal to the given one, and false
            // tells the caller the file is unchanged.
            if (originalSyncVersionItem == syncVersionItem) return false;
            string newContent;
            if (originalSyncVersionItem == null)
            {
                // No record for this id yet, so the new item is added to the existing text using a
                // resource format string.
                newContent = string.Format(StringResources.Get(13598), content, syncVersionItem);
            }
            else
            {
                // String.Replace swaps every occurrence of the old record's ToString text, not
                // just the line found.
                newContent = content.Replace(originalSyncVersionItem.ToString(), syncVersionItem.ToString());
            }
            Write(newContent);
            return true;
        }

        public bool Delete(Guid documentItemId)
        {
            var syncVersionItem = FindById(documentItemId);
            if (syncVersionItem == null) return false;
            // The file is read twice here, once inside FindById and again now, and the record's
            // text is removed wherever it appears.
            var content = Read().Replace(syncVersionItem.ToString(), string.Empty);
            Write(content);
            return true;
        }

        private SyncVersionItem FindById(string content, Guid documentItemId)
        {
            // Finds the first occurrence of the record prefix built from the id; -1 means no
            // record, and null is returned.
            var index = content.IndexOf(string.Format(StringResources.Get(13614), documentItemId));
            if (index > -1)
            {
                // The record must end with a newline; without one, endIndex is -1 and Substring
                // throws ArgumentOutOfRangeException.
                var endIndex = content.IndexOf(Environment.NewLine, index);
                var syncVersionItemStr = content.Substring(index, endIndex - index);
                var syncVersionItem = new SyncVersionItem();
                // The first comma-separated field is the document id and the second is the version
                // id; Guid.Parse throws FormatException on any other text.
                var fields = syncVersionItemStr.Split(new char[] { ',' });
                syncVersionItem.DocumentItemId = Guid.Parse(fields[0]);
                syncVersionItem.CurrentVersionItemId = Guid.Parse(fields[1]);
                return syncVersionItem;
            }
            else
            {
                return null;
            }
        }

        public SyncVersionItem FindById(Guid documentItemId)
        {
            var content = Read();
            return FindById(content, documentItemId);
        }

        private string Read()
        {
            // A missing file is created empty first, so the open below cannot fail for that
            // reason.
            if (!File.Exists(_dataFilePath))
            {
                using (File.Create(_dataFilePath))
                {
                }
            }
            using (var sr = File.OpenText(_dataFilePath))
            {
                return sr.ReadToEnd();
            }
        }

        private void Write(string content)
        {
            // File.CreateText truncates the file, so the content passed in must be the complete
            // store.
            using (var sw = File.CreateText(_dataFilePath))
            {
                sw.Write(content);
            }
        }



    }
}
