// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Calendar;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the categories of calendar entries.</summary>
    public interface ICalendarCategoryDB
    {
        CalendarCategory Read(Guid id);

        IList<CalendarCategory> ReadAll();

        Guid Insert(CalendarCategory item);

        CalendarCategory Update(CalendarCategory item);

        void Delete(CalendarCategory item);
    }
}
