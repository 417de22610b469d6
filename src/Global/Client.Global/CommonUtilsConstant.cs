namespace PELDEBEX.Client.Global
{
    /// <summary>Names shared by the client's utilities.</summary>
    public static class CommonUtilsConstant
    {
        /// <summary>The local record of the document versions in use (VersionDBImpl opens the same file).</summary>
        public const string DB_VERSION_FILENAME = "SyncVersion.sqlite";
    }
}
