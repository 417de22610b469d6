/*
 * Base class for a thread-safe map from keys to local file paths, with every operation done under
 * m_keyToFileNameDicLock. Subclasses can override the virtual methods and replace the dictionary,
 * as the binary cache does when it loads its map from disk.
 */
using System.IO;
using PELDEBEX.Client.Framework.Business;
using System.Collections.Generic;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public abstract class FileCacheService<TKey> : IFileCacheService<TKey>
    {
        protected readonly object m_keyToFileNameDicLock = new object();
        protected IDictionary<TKey, string> m_keyToFileNameDictionary = new Dictionary<TKey, string>();

        public virtual string GetFilePath(TKey key)
        {
            // Keys for which IsDefault returns true are never stored, looked up or removed.
            if (key.IsDefault())
            {
                return null;
            }

            using (var dicLocker = TimedLock.Lock(this.m_keyToFileNameDicLock))
            {
                // A missing key leaves filePath null, and File.Exists(null) is false, so both
                // unknown keys and vanished files return null.
                this.m_keyToFileNameDictionary.TryGetValue(key, out var filePath);
                return File.Exists(filePath) ? filePath : null;
            }
        }

        public virtual void Insert(TKey key, string fileFullPath)
        {
            if (key.IsDefault())
            {
                return;
            }

            using (var dicLocker = TimedLock.Lock(this.m_keyToFileNameDicLock))
            {
                // Paths to files that don't exist are ignored; an existing key is overwritten with
                // the new path.
                if (!File.Exists(fileFullPath))
                {
                    return;
                }

                this.m_keyToFileNameDictionary[key] = fileFullPath;
            }
        }

        public virtual void Remove(TKey key, bool isDeleteFile = false)
        {
            if (key.IsDefault())
            {
                return;
            }

            using (var dicLocker = TimedLock.Lock(this.m_keyToFileNameDicLock))
            {
                if (this.m_keyToFileNameDictionary.TryGetValue(key, out var filePath))
                {
                    this.m_keyToFileNameDictionary.Remove(key);
                    // The file is deleted only when the key was in the map.
                    if (isDeleteFile)
                    {
                        Disk.SafeDelete(filePath);
                    }
                }
            }
        }
    }
}
