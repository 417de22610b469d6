// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>A company with all its details.</summary>
    [Serializable]
    public class CompanyLong : ObjectBase
    {
        public IList<Object.Entity> BusinessEntities { get; set; } = new List<Object.Entity>();
    }
}
