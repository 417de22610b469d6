using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

/// <summary>The Outlook categorys that a user's Outlook sync leaves out.</summary>
public interface IOutlookCategoryOutlookExclusionDB : IOutlookExclusionDB<OutlookCategoryOutlookExclusion>
{
}
