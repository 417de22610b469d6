// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Calendar
{
    /// <summary>The recurrence of a calendar entry and its changed or deleted occurrences.</summary>
    [Serializable]
    public class Recurrence : ObjectBase
    {
        public IList<RecurrenceException> RecurrenceExceptions { get; set; } = new List<RecurrenceException>();
    }
}
