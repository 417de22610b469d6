// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>One row of the report of tasks with their latest activities.</summary>
    [Serializable]
    public class TaskWithLatestActivitiesReport
    {
    }
}
