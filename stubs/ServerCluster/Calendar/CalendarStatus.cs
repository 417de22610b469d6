// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Calendar
{
    /// <summary>A user's free or busy time in a range, as the calendar shows it.</summary>
    [Serializable]
    public class CalendarStatus
    {
    }
}
