namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The server's service URIs, relative to the connection's base URL.</summary>
    public static class ServiceMapping
    {
        /// <summary>
        /// Starts with '/' and is appended to the base URL as is.
        /// </summary>
        public const string SystemAlertService = "/SystemAlertDB.rem";
    }
}
