// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the Outlook category items that a user's Outlook sync leaves out.</summary>
    public interface IOutlookCategoryOutlookExclusionDB : IObjectDB<OutlookCategoryOutlookExclusion>
    {
        IList<OutlookCategoryOutlookExclusion> LoadAll(Guid ownerId);

        int Count(Guid ownerId);

        void Delete(Guid id);
    }
}
