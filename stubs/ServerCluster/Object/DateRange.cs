// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>A span of dates that the sales totals are counted over.</summary>
    [Serializable]
    public class DateRange
    {
    }
}
