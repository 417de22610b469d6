// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A task: the CRM entity, with its attached files.</summary>
    [Serializable]
    public class Task : EntityBase
    {
        public Guid OwnerId { get; set; }

        public IList<TaskAttachment> Attachments { get; set; } = new List<TaskAttachment>();
    }
}
