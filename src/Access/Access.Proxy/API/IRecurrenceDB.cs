using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Calendar;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// The only read is ReadAll: all recurrences for one Guid, returned as a list.
    /// </summary>
    public interface IRecurrenceDB
    {
        /// <summary>
        /// Read all Calendar recurrences
        /// </summary>
        IList<Recurrence> ReadAll(Guid id);

    }
}
