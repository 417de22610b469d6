/*
 * Remoting proxy that asks the server for the configuration value of a given ClientConfigType and
 * returns it as an untyped object, which callers must cast.
 */
using System;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ClientConfigDBImpl : IClientConfigDB
    {

        private readonly PELDEBEX.ServerCluster.Client.IClientConfigDB m_clientConfigClient;
        
        public ClientConfigDBImpl(string baseUrl)
        {
            m_clientConfigClient = (PELDEBEX.ServerCluster.Client.IClientConfigDB) Activator.GetObject(
                typeof (PELDEBEX.ServerCluster.Client.IClientConfigDB), baseUrl + ServerURLConst.ClientConfigDBURL);
        }

        public Object GetConfig(PELDEBEX.ServerCluster.Property.ClientConfigType t)
        {
            // Nothing is cached, so every call goes to the server.
            return m_clientConfigClient.GetConfig(t);
        }
    }
}
