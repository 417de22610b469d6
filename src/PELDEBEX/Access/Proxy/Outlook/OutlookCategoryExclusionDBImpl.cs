/*
 * Gives the client access to category exclusion records held on the server. Each method passes its
 * arguments unchanged to the remote Proxy that the ObjectDBImpl base builds from the base URL
 * given to the constructor. Nothing is cached, paged or transferred in pieces here, so any
 * exception from the remote call reaches the caller.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

public class OutlookCategoryExclusionDBImpl : ObjectDBImpl<PELDEBEX.ServerCluster.Client.IOutlookCategoryExclusionDB, OutlookCategoryExclusion>,
    IOutlookCategoryExclusionDB
{
    public OutlookCategoryExclusionDBImpl(string baseUrl) : base(baseUrl)
    {
    }

    #region IOutlookCategoryExclusionDB member

    /// <summary>
    /// Returns the server's list as it arrives, with no large-query fallback.
    /// </summary>
    public IList<OutlookCategoryExclusion> LoadAll(Guid ownerId)
    {
        return Proxy.LoadAll(ownerId);
    }

    #endregion IOutlookCategoryExclusionDB member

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
