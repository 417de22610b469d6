namespace PELDEBEX.Client.Language
{
    /// <summary>The client's texts: there is no translation table, so a text comes back as it is, with its %1%, %2%, … places filled.</summary>
    public static class LanguageService
    {
        public static string GetString(string text)
        {
            return text;
        }

        public static string GetString(string text, params object[] args)
        {
            var result = GetString(text);
            for (var i = 0; i < args.Length; i++)
            {
                result = result.Replace("%" + (i + 1) + "%", args[i]?.ToString());
            }

            return result;
        }
    }
}
