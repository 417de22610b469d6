namespace PELDEBEX.Client.Access.Proxy
{
    using PELDEBEX.ServerCluster.Outlook.SyncHeader;

    /// <summary>The Outlook appointments that a user's Outlook sync leaves out.</summary>
    public interface IOutlookCalendarOutlookExclusionDB : IOutlookExclusionDB<OutlookCalendarOutlookExclusion>
    {
    }
}
