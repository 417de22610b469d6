using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

/// <summary>The CRM e-mails that a user's Outlook sync leaves out.</summary>
public interface IOutlookEmailExclusionDB : IOutlookExclusionDB<OutlookEmailExclusion>
{
}
