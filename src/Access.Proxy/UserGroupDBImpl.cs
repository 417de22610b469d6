using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Permission;

namespace PELDEBEX.Client.Access.Proxy
{
    // <summary>
    // Data proxy which facades the BusinessLogic objects and provides data from
    // the repository by calling the BusinessLogic
    // </summary>	
    public class UserGroupDBImpl : ObjectDBImpl<ServerCluster.Client.IUserGroupDB, UserGroup>, IUserGroupDB
    {
        /// <summary>
        /// All remote calls go through the base class Proxy; this class adds list and delete.
        /// </summary>
        public UserGroupDBImpl(string baseUrl) : base(baseUrl)
        {
        }


        public IList<UserGroup> LoadAll()
        {
            return Proxy.LoadAll();
        }

        // <summary>
        // calls BusinessLogic's Delete-Method
        // </summary>	
        public void Delete(Guid id)
        {
            Proxy.Delete(id);
        }
    }
}
