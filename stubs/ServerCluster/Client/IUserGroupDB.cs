// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Permission;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for user groups.</summary>
    public interface IUserGroupDB : IObjectDB<UserGroup>
    {
        IList<UserGroup> LoadAll();

        void Delete(Guid id);
    }
}
