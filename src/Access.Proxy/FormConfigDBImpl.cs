/*
 * Loads every form configuration from a remote service at the base URL plus the
 * FormConfigDBSharing setting.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
    public class FormConfigDBImpl : IFormConfigDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IFormConfigDB _proxy;

        public FormConfigDBImpl(string baseUrl)
        {
            _proxy = (PELDEBEX.ServerCluster.Client.IFormConfigDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IFormConfigDB), baseUrl + ConfigurationManager.AppSettings["FormConfigDBSharing"]);

        }

        /// <summary>
        /// There is no large-query fallback here, so server exceptions reach the caller.
        /// </summary>
        public IList<FormConfig> LoadAll()
        {
            return _proxy.LoadAll();
        }

    }
}
