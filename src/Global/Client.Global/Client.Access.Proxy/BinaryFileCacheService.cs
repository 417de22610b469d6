/*
 * Keeps a Guid-to-local-file map that survives restarts by storing it as JSON in
 * BinaryFileDic.json under the file-transfer folder. Every public call first loads that file once,
 * lazily, replacing the base class's in-memory dictionary. Insert and Remove then rewrite the
 * whole file after changing the map. Lookups and existence checks stay in FileCacheService, so
 * entries whose files were deleted stay in the map but return no path.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Microsoft.Extensions.Logging;
    using PELDEBEX.Client.Framework.Business;
    using PELDEBEX.Utils.Common;
    using PELDEBEX.Utils.Json;

    public class BinaryFileCacheService : FileCacheService<Guid>, IBinaryFileCacheService
    {
        private static readonly ILogger logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);

        /// <summary>
        /// Guards the one-time load and also serializes writes of the JSON file in SaveDic.
        /// </summary>
        private readonly object recoverDicLock = new object();

        /// <summary>
        /// Set only after a load attempt finishes, whether it succeeded or not; a missing or
        /// unreadable file still counts as recovered and leaves an empty map.
        /// </summary>
        private bool recovered;

        public override string GetFilePath(Guid key)
        {
            this.RecoverDicIfNeeded();
            return base.GetFilePath(key);
        }

        public override void Insert(Guid key, string fileFullPath)
        {
            this.RecoverDicIfNeeded();
            base.Insert(key, fileFullPath);
            this.SaveDic();
        }

        public override void Remove(Guid key, bool isDeleteFile = false)
        {
            this.RecoverDicIfNeeded();
            base.Remove(key, isDeleteFile);
            this.SaveDic();
        }

        private string GetDicFilePath()
        {
            return Path.Combine(PELDEBEX.Client.Global.Global.FileTransferPath, "BinaryFileDic.json");
        }

        private void RecoverDicIfNeeded()
        {
            // Fast path without the lock; the check is repeated inside the lock so that two first
            // callers don't both load.
            if (recovered)
            {
                return;
            }

            using (var recoverLocker = PELDEBEX.Utils.Common.TimedLock.Lock(this.recoverDicLock))
            {
                if (recovered)
                {
                    return;
                }

                // Lock order here is recoverDicLock, then the dictionary lock. SaveDic never holds
                // both at once, so the two methods cannot deadlock against each other.
                using (var dicLocker = PELDEBEX.Utils.Common.TimedLock.Lock(this.m_keyToFileNameDicLock))
                {
                    try
                    {
                        var filePath = this.GetDicFilePath();
                        if (File.Exists(filePath))
                        {
                            // Replaces the base class's dictionary outright rather than merging
                            // into it.
                            this.m_keyToFileNameDictionary = filePath.FromJsonFile<Dictionary<Guid, string>>();
                        }
                        else
                        {
                            this.m_keyToFileNameDictionary = new Dictionary<Guid, string>();
                        }
                    }
                    catch (Exception e)
                    {
                        // A corrupt or unreadable file is logged and discarded, and the cache
                        // restarts empty instead of failing the caller.
                        logger.LogError(e, "RecoverDicIfNeeded error");
                        this.m_keyToFileNameDictionary = new Dictionary<Guid, string>();
                    }
                }

                recovered = true;
            }
        }

        private void SaveDic()
        {
            try
            {
                string jsonStr;
                // Serializes under the dictionary lock to get a consistent snapshot, then releases
                // that lock before touching the disk.
                using (var dicLocker = PELDEBEX.Utils.Common.TimedLock.Lock(this.m_keyToFileNameDicLock))
                {
                    jsonStr = this.m_keyToFileNameDictionary.ToJson();
                }
                
                using (var recoverLocker = PELDEBEX.Utils.Common.TimedLock.Lock(this.recoverDicLock))
                {
                    var filePath = this.GetDicFilePath();
                    if (!string.IsNullOrWhiteSpace(filePath) && jsonStr != null)
                    {
                        System.IO.File.WriteAllText(filePath, jsonStr);
                    }
                }
            }
            catch (Exception e)
            {
                // Write failures are only logged; the in-memory map keeps the change, so the file
                // can lag behind until the next successful save.
                logger.LogError(e, "SaveDic error");
            }
        }
    }
}
