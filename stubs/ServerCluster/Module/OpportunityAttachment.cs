// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A file attached to an opportunity.</summary>
    [Serializable]
    public class OpportunityAttachment : ObjectBase
    {
        public string TempLoc { get; set; }

        public Guid BinaryFileId { get; set; }
    }
}
