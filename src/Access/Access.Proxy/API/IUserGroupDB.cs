/*
 * Lists all user groups and deletes one by id, in addition to the generic object contract.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Permission;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IUserGroupDB: IObjectDB<UserGroup>
    {
        IList<UserGroup> LoadAll();

        void Delete(Guid id);
    }
}
