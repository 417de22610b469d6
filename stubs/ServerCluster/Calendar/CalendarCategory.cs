// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Calendar
{
    /// <summary>A category of calendar entries.</summary>
    [Serializable]
    public class CalendarCategory : ObjectBase
    {
    }
}
