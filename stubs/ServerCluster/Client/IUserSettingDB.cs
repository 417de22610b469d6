// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the users' settings.</summary>
    public interface IUserSettingDB
    {
        Guid SaveOrUpdate(UserSetting userSetting);

        UserSetting Get(Guid userId, string key);

        void Remove(Guid userId, string key);

        IList<UserSetting> LoadAll(Guid userId);
    }
}
