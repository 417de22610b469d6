using System.Collections.Generic;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// The client's string table: field names, formats and service URIs, looked up by number.
    /// </summary>
    internal static class StringResources
    {
        private static readonly IDictionary<int, string> Strings = new Dictionary<int, string>
        {
            { 10296, "yyyy-MM-dd HH:mm:ss.fff" },
            { 13598, "{0}{1}" },
            { 13614, "{0}," },
        };

        public static string Get(int id)
        {
            return Strings[id];
        }
    }
}
