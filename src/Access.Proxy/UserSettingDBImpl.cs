/*
 * Reads and writes settings of the logged-in user through the remote user-setting facade. Get,
 * Remove and LoadAll add Global.LoginUserId to each call, so they act on whoever is logged in at
 * that moment. SaveOrUpdate sends the UserSetting as given and returns the server's Guid.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
    // <summary>
    // Data proxy which facades the BusinessLogic objects and provides data from
    // the repository by calling the BusinessLogic
    // </summary>	
    public class UserSettingDBImpl : IUserSettingDB
    {
        private readonly ServerCluster.Client.IUserSettingDB _proxy;

        public UserSettingDBImpl(string baseUrl)
        {
            _proxy = (ServerCluster.Client.IUserSettingDB)Activator.GetObject(typeof(ServerCluster.Client.IUserSettingDB), baseUrl + Constants.USER_SETTING_FACADE_URI);
        }

        public Guid SaveOrUpdate(UserSetting userSetting)
        {
            return _proxy.SaveOrUpdate(userSetting);
        }

        public UserSetting Get(String key)
        {
            // The login user id is read on each call, so a change of logged-in user affects later
            // calls without recreating this object.
            return _proxy.Get(Global.Global.LoginUserId, key);
        }

        public void Remove(String key)
        {
            _proxy.Remove(Global.Global.LoginUserId, key);
        }

        public IList<UserSetting> LoadAll()
        {
            return _proxy.LoadAll(Global.Global.LoginUserId);
        }
    }
}
