/*
 * Gives the client access to contact exclusion records kept on the server. LoadAll, Count and
 * Delete each forward directly to the remote Proxy from the ObjectDBImpl base, which is built from
 * the base URL passed in. No result is cached, and exceptions from the remote side are not caught.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

public class OutlookContactExclusionDBImpl : ObjectDBImpl<PELDEBEX.ServerCluster.Client.IOutlookContactExclusionDB, OutlookContactExclusion>,
    IOutlookContactExclusionDB
{
    public OutlookContactExclusionDBImpl(string baseUrl) : base(baseUrl)
    {
    }

    #region IOutlookContactExclusionDB member

    /// <summary>
    /// One remote call, with no LargeQueryException handling.
    /// </summary>
    public IList<OutlookContactExclusion> LoadAll(Guid ownerId)
    {
        return Proxy.LoadAll(ownerId);
    }

    #endregion IOutlookContactExclusionDB member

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
