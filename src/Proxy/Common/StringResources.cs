/*
 * Maps fixed numbers to the strings that callers fetch through Get: date formats, field names, log
 * message templates and service URIs.
 */
using System.Collections.Generic;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// The client's string table: field names, formats and service URIs, looked up by number.
    /// </summary>
    internal static class StringResources
    {
        /// <summary>
        /// Keys are unique, but values may repeat, as "ModifiedOn" and "DueDate" each do. Most URIs
        /// are appended to a base URL, while "{0}/PhoneStageDB.rem" is a format string that takes
        /// the base URL as {0}.
        /// </summary>
        private static readonly IDictionary<int, string> Strings = new Dictionary<int, string>
        {
            { 10296, "yyyy-MM-dd HH:mm:ss.fff" },
            { 10320, "ModifiedOn" },
            { 12420, "Loading outlook email header pairs: {Count} loaded, page {PageNumber}" },
            { 12582, "OwnerId" },
            { 12600, "Loaded outlook email header pairs: {Count} loaded after page {PageNumber}" },
            { 12758, "StartTime" },
            { 12780, "/PhoneNumberDB.rem" },
            { 12820, "{0}/PhoneStageDB.rem" },
            { 12864, "/PostAddressDB.rem" },
            { 12904, "/ProjectAutoItemDB.rem" },
            { 13352, "/ScanDB.rem" },
            { 13378, "/SearchService.rem" },
            { 13416, "/ServerSettingDB.rem" },
            { 13460, "/SMSDetailDB.rem" },
            { 13496, "SMSMainId" },
            { 13518, "SerialNumber" },
            { 13534, "ModifiedOn" },
            { 13568, "IsRead" },
            { 13584, "False" },
            { 13598, "{0}{1}" },
            { 13614, "{0}," },
            { 13628, "DueDate" },
            { 13650, "DueDate" },
            { 13668, "PercentComplete" },
            { 13702, "100" },
            { 13712, "/TaskMetaDB.rem" },
            { 13746, "/TaskPriorityDB.rem" },
        };

        public static string Get(int id)
        {
            // The dictionary indexer throws KeyNotFoundException for a number that is not in the
            // table, so no default string is ever returned.
            return Strings[id];
        }
    }
}
