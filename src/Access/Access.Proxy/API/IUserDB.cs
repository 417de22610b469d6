/*
 * Reads and updates users, lists short user records, finds a user from a user id or a contact id,
 * and changes passwords.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface IUserDB
    {
        User Read(Guid id);

        void Update(User user);

        IList<UserShort> ReadAll();

        UserShort UserFromUserId(Guid id);

        void ChangePassword(Guid id, string newPassword);

        UserShort UserFromContactId(Guid id);
    }
}
