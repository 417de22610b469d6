using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

/// <summary>The CRM categorys that a user's Outlook sync leaves out.</summary>
public interface IOutlookCategoryExclusionDB : IOutlookExclusionDB<OutlookCategoryExclusion>
{
}
