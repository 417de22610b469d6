/*
 * Contract for calendar items. It reads ranges by entity and level, by owner, or upcoming within a
 * timespan, loads single items with or without their MSG file, and inserts, updates and deletes
 * items. It downloads calendar files with progress and cancellation, shares calendars between
 * owner and subscriber users, and gives per-key statuses and recurrences for arrays of user ids.
 * Sync headers are chosen either by a last-synced time or by an id list.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Access.Proxy;

public interface ICalendarDB
{
	IList<Calendar> ReadAll(Entity entity, Entity parentEntity, EntityLevel level, DateTime startTime, DateTime endTime);

	IList<CalendarUser> ReadAll(Guid id, DateTime timeStamp, Guid ownerUserId);

	CalendarLong Read(Guid id, bool ifDownloadMSGFile);

	string Download(Guid id);

	string DownloadCalendarFile(Guid binaryFileId);

	IList<CalendarLong> ReadAllCalendarItemLong(Guid ownerId, DateTime startTime, DateTime endTime);

	/// <summary>
	/// Insert takes an ItemNew along with the calendar item; ReadItemNew reads one back by the
	/// calendar id and item id.
	/// </summary>
	CalendarLong Insert(CalendarLong calendar, ItemNew itemNew);

	CalendarLong Update(CalendarLong calendar);

	void Delete(Guid id);

	event EventHandler<FileTransferEventArgs> OnProgress;

	void CancelFileUpload();

	ItemNew ReadItemNew(Guid id, Guid itemId);

	/// <summary>
	/// Result is keyed by Guid, with one list of statuses for each key, covering the span from
	/// startTime to endTime.
	/// </summary>
	IDictionary<Guid, IList<CalendarStatus>> GetStatusFromUsers(Guid[] userIds, DateTime startTime, DateTime endTime);

	IDictionary<Guid, IList<CalendarLong>> GetRecurrences(Guid[] userIds);

	void DeleteSyncedItem(Guid id);

	IList<UserShort> GetSharedCalendarOwners(Guid id);

	IList<Guid> GetSubscriberIDs(Guid id);

	/// <summary>
	/// ShareCalendar and UnshareCalendar take the same owner and subscriber pair, so an unshare
	/// call names the pair that a share call created.
	/// </summary>
	void ShareCalendar(Guid ownerUserId, Guid subscriberUserId);

	void UnshareCalendar(Guid ownerUserId, Guid subscriberUserId);

	IList<CalendarLong> ReadUpcomingCalendarItemLong(Guid userId, TimeSpan timespan);

	IList<Calendar> ReadTopLatest(Entity entity, Entity parentEntity, int latestNumber);

	IList<CalendarSyncHeader> LoadAllCalendarSyncHeaders(Guid userId, DateTime lastSyncedDateTime);

	IList<CalendarSyncHeader> LoadAllCalendarSyncHeaders(Guid userId, IList<Guid> idList);
}
