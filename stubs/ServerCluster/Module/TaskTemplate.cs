// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A template that tasks are made from, with its attached files.</summary>
    [Serializable]
    public class TaskTemplate : ObjectBase
    {
        public IList<TaskAttachment> Attachments { get; set; } = new List<TaskAttachment>();
    }
}
