using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

/// <summary>The pairs of CRM categorys and Outlook categorys of a user's Outlook sync.</summary>
public interface IOutlookCategoryHeaderPairDB : IOutlookEntityHeaderPairDB<OutlookCategoryHeaderPair>
{
}
