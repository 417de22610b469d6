/*
 * Gives the client read access to phone numbers on the server without an ObjectDBImpl base. The
 * constructor creates its own remoting proxy from the base URL plus a resource suffix. ReadAll,
 * ReadDefault and FindCallers each forward their arguments to that proxy unchanged.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy;

public class PhoneNumberDBImpl : IPhoneNumberDB
{
    /// <summary>
    /// Remote interface instance, created once in the constructor and never replaced.
    /// </summary>
    private readonly PELDEBEX.ServerCluster.Client.IPhoneNumberDB Proxy;

    public PhoneNumberDBImpl(string baseUrl)
    {
        // Activator.GetObject builds a proxy for the URL formed by appending a resource string to
        // baseUrl. The result is cast to the server-side interface.
        Proxy = (PELDEBEX.ServerCluster.Client.IPhoneNumberDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IPhoneNumberDB), baseUrl + StringResources.Get(12780));
    }

    #region IPhoneNumberDB Members

    public IList<PhoneNumber> ReadAll(Entity entity)
    {
        return Proxy.ReadAll(entity);
    }

    public PhoneNumber ReadDefault(Entity entity)
    {
        return Proxy.ReadDefault(entity);
    }

    public IList<Entity> FindCallers(Guid userId, PhoneNumber phoneNumber)
    {
        return Proxy.FindCallers(userId, phoneNumber);
    }

    #endregion IPhoneNumberDB Members
}
