/*
 * Gives the client read access to postal addresses. The constructor creates a remoting proxy from
 * baseUrl plus a resource suffix, and ReadAll hands the entity to it.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy;

public class PostAddressDBImpl : IPostAddressDB
{
    private readonly PELDEBEX.ServerCluster.Client.IPostAddressDB Proxy;

    public PostAddressDBImpl(string baseUrl)
    {
        // The URL is baseUrl with a resource string appended, and Activator.GetObject returns a
        // proxy cast to the server interface.
        Proxy = (PELDEBEX.ServerCluster.Client.IPostAddressDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IPostAddressDB), baseUrl + StringResources.Get(12864));
    }

    #region IPostAdressDB Members

    public IList<PostAddress> ReadAll(Entity entity)
    {
        return Proxy.ReadAll(entity);
    }

    #endregion IPostAdressDB Members
}
