// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>An MS Word template: its binary file and its mappings.</summary>
    [Serializable]
    public class MSWordTemplate : ObjectBase
    {
        public Guid BinaryFileId { get; set; }

        public IList<MSWordTemplateMapping> Mappings { get; set; } = new List<MSWordTemplateMapping>();
    }
}
