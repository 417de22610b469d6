// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the calendar entries and calendar sharing.</summary>
    public interface ICalendarDB
    {
        IList<Calendar.Calendar> ReadAll(Object.Entity entity, Object.Entity parentEntity, EntityLevel level, DateTime startTime, DateTime endTime);

        IList<CalendarUser> ReadAll(Guid userId, DateTime timeStamp, Guid ownerUserId);

        IList<CalendarLong> ReadAllCalendarLong(Guid ownerId, DateTime startTime, DateTime endTime);

        CalendarLong Read(Guid id);

        CalendarLong Insert(CalendarLong calendarLong, ItemNew itemNew);

        CalendarLong Update(CalendarLong calendarLong);

        void Delete(Guid id);

        ItemNew ReadItemNew(Guid userId, Guid itemId);

        IDictionary<Guid, IList<CalendarStatus>> GetStatusFromUsers(Guid[] userIds, DateTime startTime, DateTime endTime);

        IDictionary<Guid, IList<CalendarLong>> GetRecurrences(Guid[] userIds);

        void DeleteSyncedItem(Guid id);

        IList<UserShort> GetSharedCalendarOwners(Guid userId);

        IList<Guid> GetSubscriberIDs(Guid id);

        void ShareCalendar(Guid ownerUserId, Guid subscriberUserId);

        void UnshareCalendar(Guid ownerUserId, Guid subscriberUserId);

        IList<Calendar.Calendar> ReadTopLatest(Object.Entity entity, Object.Entity parentEntity, int latestNumber);

        IList<Module.CalendarSyncHeader> LoadAllCalendarSyncHeaders(Guid userId, DateTime lastSyncedDateTime);

        IList<Module.CalendarSyncHeader> LoadAllCalendarSyncHeaders(Guid userId, IList<Guid> idList);
    }
}
