// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the properties that projects can have.</summary>
    public interface IProjectPropertyDB
    {
        Guid Save(ProjectProperty projectProperty);

        void Update(ProjectProperty projectProperty);

        void Delete(Guid propertyId);

        IDictionary<Guid, ProjectProperty> LoadAll();

        bool IsInUse(Guid propertyId);
    }
}
