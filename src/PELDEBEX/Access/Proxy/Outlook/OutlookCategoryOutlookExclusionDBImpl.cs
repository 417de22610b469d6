/*
 * Gives the client access to category Outlook exclusion records on the server. Every method hands
 * its arguments straight to the remote Proxy that the ObjectDBImpl base creates from the
 * constructor's base URL. There is no caching or large-result fallback, so remote errors pass
 * through to the caller unchanged.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

public class OutlookCategoryOutlookExclusionDBImpl : ObjectDBImpl<PELDEBEX.ServerCluster.Client.IOutlookCategoryOutlookExclusionDB, OutlookCategoryOutlookExclusion>,
    IOutlookCategoryOutlookExclusionDB
{
    public OutlookCategoryOutlookExclusionDBImpl(string baseUrl) : base(baseUrl)
    {
    }

    #region IOutlookCategoryOutlookExclusionDB member

    /// <summary>
    /// The list comes back from one remote call exactly as the server returns it.
    /// </summary>
    public IList<OutlookCategoryOutlookExclusion> LoadAll(Guid ownerId)
    {
        return Proxy.LoadAll(ownerId);
    }

    #endregion IOutlookCategoryOutlookExclusionDB member

    #region IOutlookExclusionDB member

    public int Count(Guid ownerId)
    {
        return Proxy.Count(ownerId);
    }

    public void Delete(Guid id)
    {
        Proxy.Delete(id);
    }

    #endregion IOutlookExclusionDB member
}
