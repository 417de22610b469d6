/*
 * Read-only proxy for email account templates. It binds a remoting proxy for
 * accountServerTemplate.rem under the base URL, and LoadAll returns the server's list as is.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class AccountServerTemplateDBImpl : IAccountServerTemplateDB
    {
        private readonly ServerCluster.Client.IEmailAccountTemplateDB _accountTemplateDB;

        public AccountServerTemplateDBImpl(string baseUrl)
        {
            // The endpoint name does not match the remote interface name, so it is written out
            // here instead of being derived from the type as BaseProxyImpl does.
            var path = baseUrl + @"proxy/tcp/accountServerTemplate.rem";
            _accountTemplateDB = (ServerCluster.Client.IEmailAccountTemplateDB)Activator.GetObject(typeof(ServerCluster.Client.IEmailAccountTemplateDB), path);
        }

        public IList<EmailAccountTemplate> LoadAll()
        {
            return _accountTemplateDB.LoadAll();
        }
    }
}
