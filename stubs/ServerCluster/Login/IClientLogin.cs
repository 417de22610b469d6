// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Login
{
    /// <summary>The server's log-in service: on success it gives back the checksum (the URL of the service), the user's Id, else an error detail.</summary>
    public interface IClientLogin
    {
        bool Login(string userName, ClientType clientType, string password, string clientIp, string serverIp, ref string checkSum, ref Guid userId, ref string errorDetail);

        void Logout(Guid userId);
    }
}
