/*
 * Forwards system-alert saves to a remoting proxy created once per instance.
 */
using System;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class SystemAlertDBImpl : ISystemAlertDB
    {
        private readonly PELDEBEX.ServerCluster.Client.ISystemAlertDB _systemAlertDb;

        public SystemAlertDBImpl(String baseUrl)
        {
            // The service path from ServiceMapping is appended directly to baseUrl; GetObject
            // builds the proxy without contacting the server until Save is called.
            _systemAlertDb = (PELDEBEX.ServerCluster.Client.ISystemAlertDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.ISystemAlertDB), baseUrl + ServiceMapping.SystemAlertService);
        }

        public SystemAlert Save(SystemAlert systemAlert)
        {
            return _systemAlertDb.Save(systemAlert);
        }
    }
}
