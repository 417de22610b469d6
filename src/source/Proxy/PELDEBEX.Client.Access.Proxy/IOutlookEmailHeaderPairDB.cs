/*
 * Narrows the generic Outlook header pair store to email header pairs, adding two filtered list
 * loads keyed by owner id or user id.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IOutlookEmailHeaderPairDB : IOutlookEntityHeaderPairDB<OutlookEmailHeaderPair>
    {
        IList<OutlookEmailHeaderPair> LoadAllSuccessHeaderPairs(Guid ownerId);

        IList<OutlookEmailHeaderPair> LoadAllUnSuccessWithInfoFloIdHeaderPairs(Guid userId);
    }
}
