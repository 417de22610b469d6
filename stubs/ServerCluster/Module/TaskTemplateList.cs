// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>A list of task templates that builds a set of tasks at once.</summary>
    [Serializable]
    public class TaskTemplateList : ObjectBase
    {
        public IList<TaskTemplate> TaskTemplates { get; set; } = new List<TaskTemplate>();
    }
}
