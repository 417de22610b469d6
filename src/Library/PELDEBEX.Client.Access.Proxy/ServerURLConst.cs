namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The server's service URIs, relative to the connection's base URL.</summary>
    public static class ServerURLConst
    {
        public const string CalendarDBURL = "/CalendarDB.rem";
        public const string CatalogStoreURL = "/CatalogStore.rem";
        public const string CategoryDBURL = "/CategoryDB.rem";
        public const string ClientConfigDBURL = "/ClientConfigDB.rem";
        public const string CommentDBURL = "/CommentDB.rem";
        public const string CompanyDBURL = "/CompanyDB.rem";
    }
}
