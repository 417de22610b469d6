/*
 * Gives the client access to project auto items, holding its own remoting proxy rather than
 * inheriting one. The constructor builds the proxy from baseUrl plus a resource suffix and also
 * creates a LargeQueryTransferImpl on the same base URL. LoadAll, Update, Delete and Save each
 * pass their argument straight to the proxy, and remote exceptions are not caught.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy;

public class ProjectAutoItemDBImpl : IProjectAutoItemDB
{
    private readonly PELDEBEX.ServerCluster.Client.IProjectAutoItemDB Proxy;
    private readonly LargeQueryTransferImpl largeQueryTransfer;

    public ProjectAutoItemDBImpl(string baseUrl)
    {
        // Activator.GetObject returns a proxy for the URL formed from baseUrl and a resource
        // string, cast to the server interface.
        Proxy = (PELDEBEX.ServerCluster.Client.IProjectAutoItemDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IProjectAutoItemDB), baseUrl + StringResources.Get(12904));
        largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
    }

    #region IProjectAutoItemDB member

    public IList<ProjectAutoItem> LoadAll()
    {
        // One remote call, with no LargeQueryException handling.
        return Proxy.LoadAll();
    }

    public void Update(ProjectAutoItem autoItem)
    {
        Proxy.Update(autoItem);
    }

    public void Delete(ProjectAutoItem autoItem)
    {
        Proxy.Delete(autoItem);
    }

    public void Save(ProjectAutoItem autoItem)
    {
        // Save and Update are separate remote calls, each sending the item unchanged.
        Proxy.Save(autoItem);
    }

    #endregion IProjectAutoItemDB member
}
