/*
 * Gives the client access to email exclusion records stored on the server. LoadAll, Count and
 * Delete each pass straight through to the remote Proxy from the ObjectDBImpl base, built from the
 * given base URL. Nothing is cached, and errors from the remote call are not caught.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Outlook.SyncHeader;

namespace PELDEBEX.Client.Access.Proxy;

public class OutlookEmailExclusionDBImpl : ObjectDBImpl<PELDEBEX.ServerCluster.Client.IOutlookEmailExclusionDB, OutlookEmailExclusion>,
    IOutlookEmailExclusionDB
{
    public OutlookEmailExclusionDBImpl(string baseUrl) : base(baseUrl)
    {
    }

    #region IOutlookEmailExclusionDB member

    /// <summary>
    /// The server's list is returned as is, in one call.
    /// </summary>
    public IList<OutlookEmailExclusion> LoadAll(Guid ownerId)
    {
        return Proxy.LoadAll(ownerId);
    }

    #endregion IOutlookEmailExclusionDB member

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
