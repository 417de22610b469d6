// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the numbers that users send SMS from.</summary>
    public interface IUserSMSNumberDB
    {
        IList<UserSMSNumber> LoadAll();

        IList<UserSMSNumber> Read(Guid userId);
    }
}
