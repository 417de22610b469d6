using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The Outlook contact items that a user's Outlook sync leaves out.</summary>
    public interface IOutlookContactOutlookExclusionDB : IOutlookExclusionDB<OutlookContactOutlookExclusion>
    {
    }
}
