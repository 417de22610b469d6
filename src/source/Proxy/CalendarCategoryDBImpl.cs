/*
 * Binds a remoting proxy for calendarCategory.rem under the base URL. It forwards reads, inserts,
 * updates and deletes of calendar categories, one remote call per method, and returns the server's
 * results unchanged.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
	public class CalendarCategoryDBImpl : ICalendarCategoryDB
	{
		private readonly LargeQueryTransferImpl _largeQueryTransfer;
		private readonly PELDEBEX.ServerCluster.Client.ICalendarCategoryDB _calendarCategoryDB;
		
		public CalendarCategoryDBImpl(string baseUrl)
		{
			_calendarCategoryDB = (PELDEBEX.ServerCluster.Client.ICalendarCategoryDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.ICalendarCategoryDB), baseUrl + @"proxy/tcp/calendarCategory.rem");
			_largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
		}
		
		public CalendarCategory Read(Guid id)
		{
			return _calendarCategoryDB.Read(id);
		}

		public IList<CalendarCategory> ReadAll()
		{
			return _calendarCategoryDB.ReadAll();
		}

		/// <summary>
		/// The id for the inserted category comes back from the server as the return value.
		/// </summary>
		public Guid Insert(CalendarCategory item)
		{
			return _calendarCategoryDB.Insert(item);
		}

		public CalendarCategory Update(CalendarCategory item)
		{
			// Returns what the server sends back for the updated category.
			return _calendarCategoryDB.Update(item);
		}

		public void Delete(CalendarCategory item)
		{
			// The whole item is sent to the server, not just its id.
			_calendarCategoryDB.Delete(item);
		}
	}
}
