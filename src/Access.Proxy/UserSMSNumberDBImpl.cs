/*
 * A read-only proxy to the remote user-SMS-number facade, where LoadAll and Read(userId) are
 * direct pass-throughs with no large-query fallback.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public class UserSMSNumberDBImpl : IUserSMSNumberDB
    {
        private readonly IUserSMSNumberDB _proxy;

        public UserSMSNumberDBImpl(string baseUrl)
        {
            _proxy = (IUserSMSNumberDB)Activator.GetObject(typeof(IUserSMSNumberDB), baseUrl + Constants.USER_SMS_NUMBER_FACADE_URI);
        }

        public IList<UserSMSNumber> LoadAll()
        {
            return _proxy.LoadAll();
        }

        public IList<UserSMSNumber> Read(Guid userId)
        {
            return _proxy.Read(userId);
        }













    }
}
