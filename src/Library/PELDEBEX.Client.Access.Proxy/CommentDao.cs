/*
 * Keeps a map from comment id to local file path in a single JSON file. Every call reads the whole
 * file again, so there is no in-memory state between calls. A write happens only when the stored
 * path actually changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Extensions.Logging;
using PELDEBEX.Utils.Common;
using PELDEBEX.Utils.Json;

namespace PELDEBEX.Client.Access.Proxy
{
    public class CommentDao : ICommentDao
    {
        private static readonly Microsoft.Extensions.Logging.ILogger s_logger =
            AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType!);
        private readonly string m_dataFilePath;

        public CommentDao(string dataFilePath)
        {
            m_dataFilePath = dataFilePath;
        }

        public void SaveOrUpdate(Guid commentId, string filePath)
        {
            IDictionary<Guid, string> commentDict = ReadFromFile();
            commentDict.TryGetValue(commentId, out var filePathFromFile);

            // Paths are compared ignoring case under the current culture, so a path differing only
            // in case causes no rewrite. A missing entry yields null, which compares unequal to
            // any non-null path, so new ids are always written.
            if (string.Compare(filePathFromFile, filePath, StringComparison.CurrentCultureIgnoreCase) == 0)
                return;

            commentDict[commentId] = filePath;
            JsonUtils.ToJsonFile(commentDict, m_dataFilePath);
        }

        public string GetPath(Guid commentId)
        {
            // Returns null when the file does not exist or the id is absent.
            ReadFromFile().TryGetValue(commentId, out var filePath);
            return filePath;
        }

        private IDictionary<Guid, string> ReadFromFile()
        {
            IDictionary<Guid, string>? commentDict = null;
            if (File.Exists(m_dataFilePath))
            {
                try
                {
                    commentDict = JsonUtils.FromJsonFile<IDictionary<Guid, string>>(m_dataFilePath);
                }
                catch (Exception e)
                {
                    // A file that cannot be parsed is logged and treated as empty, so the next
                    // SaveOrUpdate overwrites it with a map holding only the new entry.
                    s_logger.LogError(e, "Failed to read comments from file.");
                    commentDict = null;
                }
            }
            commentDict ??= new Dictionary<Guid, string>();

            return commentDict;
        }
    }
}
