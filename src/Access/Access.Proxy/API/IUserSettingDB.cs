/*
 * Saves or updates user settings, which returns a Guid, and gets, removes or lists settings by
 * string key.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IUserSettingDB
    {
        Guid SaveOrUpdate(UserSetting userSetting);

        UserSetting Get(string key);

        void Remove(string key);

        IList<UserSetting> LoadAll();
    }
}
