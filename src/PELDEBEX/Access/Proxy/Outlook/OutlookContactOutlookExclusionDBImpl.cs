/*
 * Gives the client access to contact Outlook exclusion records held on the server. Each method
 * forwards to the remote Proxy that the ObjectDBImpl base creates from the constructor's base URL,
 * adding no logic of its own. Exceptions raised by the remote call, including on large results,
 * reach the caller unchanged.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

public class OutlookContactOutlookExclusionDBImpl : ObjectDBImpl<PELDEBEX.ServerCluster.Client.IOutlookContactOutlookExclusionDB, OutlookContactOutlookExclusion>,
    IOutlookContactOutlookExclusionDB
{
    public OutlookContactOutlookExclusionDBImpl(string baseUrl) : base(baseUrl)
    {
    }

    #region IOutlookContactOutlookExclusionDB member

    /// <summary>
    /// A single remote call with no large-query fallback.
    /// </summary>
    public IList<OutlookContactOutlookExclusion> LoadAll(Guid ownerId)
    {
        return Proxy.LoadAll(ownerId);
    }

    #endregion IOutlookContactOutlookExclusionDB member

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
