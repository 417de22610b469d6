// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for users.</summary>
    public interface IUserDB
    {
        User Read(Guid id);

        void Update(User user);

        UserShort UserFromUserId(Guid id);

        IList<UserShort> ReadAll();

        void ChangePassword(Guid id, string newPassword);

        UserShort UserFromContactId(Guid id);
    }
}
