// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>Maps an MS Word template to a use of it.</summary>
    [Serializable]
    public class MSWordTemplateMapping
    {
        public Guid TemplateId { get; set; }
    }
}
