namespace PELDEBEX.Client.Global
{
    /// <summary>Names of the client's local data files.</summary>
    public static class clsGlobalConstant
    {
        public const string COMMENT_FILE = "CommentDic.json";
    }
}
