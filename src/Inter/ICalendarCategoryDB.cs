/*
 * Create, read, update and delete contract for calendar categories, keyed by Guid. Insert returns
 * the new id and Update returns a CalendarCategory.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Calendar;

namespace PELDEBEX.Client.Access.Proxy;

public interface ICalendarCategoryDB
{
	CalendarCategory Read(Guid id);

	IList<CalendarCategory> ReadAll();

	Guid Insert(CalendarCategory item);

	CalendarCategory Update(CalendarCategory item);

	void Delete(CalendarCategory item);
}
