// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.License;

namespace PELDEBEX.ServerCluster.Login
{
    /// <summary>The server's licence service: the licence of a logged-in user.</summary>
    public interface IUserLicense
    {
        ClientLicense GetUserLicense(Guid userId);
    }
}
