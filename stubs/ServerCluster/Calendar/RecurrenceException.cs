// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Calendar
{
    /// <summary>One occurrence of a recurring calendar entry that was changed or deleted (a data class, not an exception).</summary>
    [Serializable]
    public class RecurrenceException
    {
        public bool Deleted { get; set; }

        public CalendarLong CalendarLong { get; set; }
    }
}
