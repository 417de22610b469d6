using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>Pairs the CRM contacts of a user with their Outlook items for the Outlook sync.</summary>
    public interface IOutlookContactHeaderPairDB : IOutlookEntityHeaderPairDB<OutlookContactHeaderPair>
    {
    }
}
