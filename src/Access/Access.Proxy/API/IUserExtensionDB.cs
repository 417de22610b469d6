/*
 * Reads the list of user extensions for an id and updates one extension.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IUserExtensionDB
    {
         IList<UserExtension> Read(Guid id);

         void Update(UserExtension extension);
    }
}
