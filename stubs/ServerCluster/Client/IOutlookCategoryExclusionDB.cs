// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the CRM categories that a user's Outlook sync leaves out.</summary>
    public interface IOutlookCategoryExclusionDB : IObjectDB<OutlookCategoryExclusion>
    {
        IList<OutlookCategoryExclusion> LoadAll(Guid ownerId);

        int Count(Guid ownerId);

        void Delete(Guid id);
    }
}
