// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A sales opportunity: the CRM entity.</summary>
    [Serializable]
    public class Opportunity : EntityBase
    {
        public Guid OwnerId { get; set; }

        public IList<OpportunityAttachment> Attachments { get; set; } = new List<OpportunityAttachment>();
    }
}
