// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the recurrences of calendar entries.</summary>
    public interface IRecurrenceDB
    {
        IList<Calendar.Recurrence> ReadAll(Guid id);
    }
}
