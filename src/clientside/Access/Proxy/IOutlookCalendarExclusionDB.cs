namespace PELDEBEX.Client.Access.Proxy
{
    using PELDEBEX.ServerCluster.Outlook.SyncHeader;

    /// <summary>The CRM calendar entries that a user's Outlook sync leaves out.</summary>
    public interface IOutlookCalendarExclusionDB : IOutlookExclusionDB<OutlookCalendarExclusion>
    {
    }
}
