// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Document;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's document version service.</summary>
    public interface IVersionDB
    {
        VersionLong Read(Guid versionItemId);

        IList<Document.Version> GetAllVersions(Guid documentItemId);
    }
}
