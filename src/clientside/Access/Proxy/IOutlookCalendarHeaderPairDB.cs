namespace PELDEBEX.Client.Access.Proxy
{
    using PELDEBEX.ServerCluster.Outlook.SyncHeader;

    /// <summary>The pairs of CRM calendar entries and Outlook appointments of a user's Outlook sync.</summary>
    public interface IOutlookCalendarHeaderPairDB : IOutlookEntityHeaderPairDB<OutlookCalendarHeaderPair>
    {
    }
}
