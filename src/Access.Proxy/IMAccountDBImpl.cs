/*
 * Forwards reading, inserting, updating and deleting of IM accounts to a remote object reached
 * through .NET Remoting, with no logic of its own.
 */
using System;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.IM;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class IMAccountDBImpl : IIMAccountDB
    {
        private IIMAccountDB defaultAccess;

        public IMAccountDBImpl(String baseUrl)
        {
            var uri = baseUrl + "remoteIMAccountDB";
            // Activator.GetObject only builds a transparent proxy without contacting the server,
            // so a wrong URL shows up on the first call, not here.
            defaultAccess = (IIMAccountDB)Activator.GetObject(typeof(IIMAccountDB), uri);
        }

        public IMAccount Read(Entity entity)
        {
            return defaultAccess.Read(entity);
        }

        public void Insert(IMAccount imAccount)
        {
            defaultAccess.Insert(imAccount);
        }

        public void Delete(Entity entity)
        {
            defaultAccess.Delete(entity);
        }

        public void Update(IMAccount imAccount)
        {
            defaultAccess.Update(imAccount);
        }
    }
}
