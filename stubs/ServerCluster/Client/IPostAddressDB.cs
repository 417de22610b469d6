// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the postal addresses of entities.</summary>
    public interface IPostAddressDB
    {
        IList<PostAddress> ReadAll(Object.Entity entity);
    }
}
