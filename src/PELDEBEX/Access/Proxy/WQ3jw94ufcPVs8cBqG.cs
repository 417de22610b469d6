using System.Collections.Generic;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// The string table of the phone, address and Outlook proxies: field names, log formats and service URIs, by number.
    /// </summary>
    internal static class WQ3jw94ufcPVs8cBqG
    {
        private static readonly IDictionary<int, string> Strings = new Dictionary<int, string>
        {
            { 12420, "Loading outlook email header pairs: {Count} loaded, page {PageNumber}" },
            { 12582, "OwnerId" },
            { 12600, "Loaded outlook email header pairs: {Count} loaded after page {PageNumber}" },
            { 12758, "StartTime" },
            { 12780, "/PhoneNumberDB.rem" },
            { 12820, "{0}/PhoneStageDB.rem" },
            { 12864, "/PostAddressDB.rem" },
            { 12904, "/ProjectAutoItemDB.rem" },
        };

        public static string QWVL1wbTnNJLRQ9csS(int id)
        {
            return Strings[id];
        }
    }
}
