namespace PELDEBEX.Client.Framework.Default.Constants
{
    /// <summary>The keys of the server settings that the framework reads.</summary>
    public static class ServerSettingNameConstants
    {
        public const string ComboCustomFieldSeparatorChar = "ComboCustomFieldSeparatorChar";
    }
}
