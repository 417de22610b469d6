// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for user extensions.</summary>
    public interface IUserExtensionDB
    {
        IList<UserExtension> Read(Guid userId);

        void Update(UserExtension extension);
    }
}
