using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The CRM contacts that a user's Outlook sync leaves out.</summary>
    public interface IOutlookContactExclusionDB : IOutlookExclusionDB<OutlookContactExclusion>
    {
    }
}
