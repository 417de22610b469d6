/*
 * Forwards user-extension calls to the remote user-extension facade. Read returns the list of
 * extensions the server holds for a user id, and Update sends one extension back.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
    public class UserExtensionDBImpl : IUserExtensionDB
    {
        private readonly ServerCluster.Client.IUserExtensionDB _proxy;

        public UserExtensionDBImpl(string baseUrl)
        {
            // The remoting proxy is created once here and reused for each call.
            _proxy = (ServerCluster.Client.IUserExtensionDB)Activator.GetObject(typeof(ServerCluster.Client.IUserExtensionDB), baseUrl + Constants.USER_EXTENSION_FACADE_URI);
        }


        /// <summary>
        /// calls BusinessLogic's Read-Method
        /// </summary>
        public IList<UserExtension> Read(Guid userId)
        {
            return _proxy.Read(userId);
        }

        /// <summary>
        /// calls BusinessLogic's Update-Method
        /// </summary>
        public void Update(UserExtension extension)
        {
            _proxy.Update(extension);
        }







    }
}
