/*
 * Forwards user calls one-to-one to the remote user facade, reached through a remoting proxy built
 * from baseUrl plus USER_FACADE_URI. Every method is a direct pass-through, with no large-query
 * fallback and no client-side checks.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.Client.Access.Proxy
{
    public class UserDBImpl : IUserDB
    {
        private readonly ServerCluster.Client.IUserDB _proxy;

        public UserDBImpl(string baseUrl)
        {
            // The remoting proxy is created once here and reused by every method.
            _proxy = (ServerCluster.Client.IUserDB)Activator.GetObject(typeof(ServerCluster.Client.IUserDB), baseUrl + Constants.USER_FACADE_URI);
        }


        /// <summary>
        /// calls BusinessLogic's Read-Method
        /// </summary>
        public User Read(Guid userId)
        {
            return _proxy.Read(userId);
        }

        /// <summary>
        /// calls BusinessLogic's Update-Method
        /// </summary>
        public void Update(User user)
        {
            _proxy.Update(user);
        }

        public UserShort UserFromUserId(Guid userId)
        {
            // This returns the short UserShort form rather than the full User that Read returns,
            // as ReadAll and UserFromContactId also do.
            return _proxy.UserFromUserId(userId);
        }

        public IList<UserShort> ReadAll()
        {
            return _proxy.ReadAll();
        }

        public void ChangePassword(Guid userId, string newPassword)
        {
            _proxy.ChangePassword(userId, newPassword);
        }

        public UserShort UserFromContactId(Guid contactId)
        {
            return _proxy.UserFromContactId(contactId);
        }



    }
}
