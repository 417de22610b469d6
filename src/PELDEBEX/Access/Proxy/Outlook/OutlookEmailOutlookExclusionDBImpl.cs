/*
 * Gives the client access to email Outlook exclusion records kept on the server. Every method
 * calls the remote Proxy from the ObjectDBImpl base, which is built from the constructor's base
 * URL, with its arguments unchanged. No caching or large-result handling is added, so remote
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

public class OutlookEmailOutlookExclusionDBImpl : ObjectDBImpl<PELDEBEX.ServerCluster.Client.IOutlookEmailOutlookExclusionDB, OutlookEmailOutlookExclusion>,
    IOutlookEmailOutlookExclusionDB
{
    public OutlookEmailOutlookExclusionDBImpl(string baseUrl) : base(baseUrl)
    {
    }

    #region IOutlookEmailOutlookExclusionDB member

    /// <summary>
    /// One remote call, returned as the server sends it.
    /// </summary>
    public IList<OutlookEmailOutlookExclusion> LoadAll(Guid ownerId)
    {
        return Proxy.LoadAll(ownerId);
    }

    #endregion IOutlookEmailOutlookExclusionDB member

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
