namespace PELDEBEX.Client.Access.Proxy.BinaryFile.Delegate.Impl.Constants
{
    /// <summary>The configuration section that holds the URI scheme settings (&lt;uri&gt;&lt;schemeSettings&gt;) of the https links to binary files.</summary>
    public static class CustomSchemeBinaryFileConstants
    {
        public const string HttpsSchemeSectionName = "uri";
    }
}
