/*
 * Client-side proxy for calendar data. It forwards each call to a remote calendar service reached
 * through .NET Remoting, moves item body files through a binary file transfer client, and fetches
 * oversized query results through a large-query transfer client. Read methods wrap the remote
 * call, and when the server throws LargeQueryException they pass the exception message to the
 * large-query client and return its list instead. Insert and Update upload pending body files
 * first, so the item sent to the server already carries the new file ids. Transfer progress is
 * re-raised through OnProgress with this proxy as the sender.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Calendar;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Common;
using System.IO;
using CalendarSyncHeader = PELDEBEX.ServerCluster.Module.CalendarSyncHeader;

namespace PELDEBEX.Client.Access.Proxy
{
    public class CalendarDBImpl : ICalendarDB
    {
        /// <summary>
        /// Shared by reads, downloads and uploads, so CancelFileUpload stops whichever of these
        /// transfers is running.
        /// </summary>
        private readonly IBinaryFileTransfer m_binaryTransferClient;
        private readonly PELDEBEX.ServerCluster.Client.ICalendarDB m_calendarItemClient;
        private readonly LargeQueryTransferImpl m_largeQueryTransferClient;
        /// <summary>
        /// Raised once for each FileTransferStatus event of the binary transfer client, through the
        /// handler attached in the constructor.
        /// </summary>
        public event EventHandler<FileTransferEventArgs> OnProgress;

        public CalendarDBImpl(string baseUrl)
        {
            // Activator.GetObject only builds a remoting proxy for baseUrl plus the calendar path.
            // No request reaches the server until a method on it is called.
            m_calendarItemClient =
                (PELDEBEX.ServerCluster.Client.ICalendarDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.ICalendarDB), baseUrl + ServerURLConst.CalendarDBURL);
            m_binaryTransferClient = new BinaryFileTransferImpl(baseUrl);
            // Subscribing here makes every later upload or download report progress through
            // OnProgress for the whole life of this object.
            m_binaryTransferClient.FileTransferStatus += OnTransferStatus;
            m_largeQueryTransferClient = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<Calendar> ReadAll(Entity entity, Entity parentEntity, EntityLevel level, DateTime startTime, DateTime endTime)
        {
            try
            {
                // Widens the range to whole days. A start of 14:30:15 becomes 00:00:00 that day,
                // and an end of 09:10:00 becomes 23:59:59. The SQL minimum and maximum sentinels
                // are left untouched so they still mean no bound. The rebuilt values have
                // DateTimeKind.Unspecified and no milliseconds.
                if (startTime != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    startTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, 0, 0, 0);
                }

                if (endTime != System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                {
                    endTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, 23, 59, 59);
                }
                return m_calendarItemClient.ReadAll(entity, parentEntity, level, startTime, endTime);

            }
            catch (LargeQueryException e)
            {
                // The server signals a result too large for a normal reply, so the message is
                // handed to the large-query client, which returns the list in its place.
                return m_largeQueryTransferClient.GetCustomList<Calendar>(e.Message);
            }
        }

        public IList<CalendarUser> ReadAll(Guid userId, DateTime timeStamp, Guid ownerUserId)
        {
            try
            {
                return m_calendarItemClient.ReadAll(userId, timeStamp, ownerUserId);
            }
            catch (LargeQueryException e)
            {
                return m_largeQueryTransferClient.GetCustomList<CalendarUser>(e.Message);
            }
        }

        public string DownloadCalendarFile(Guid binaryFileId)
        {
            return m_binaryTransferClient.DownloadFromServerToClient(binaryFileId);
        }

        public IList<CalendarLong> ReadAllCalendarItemLong(Guid ownerId, DateTime startTime, DateTime endTime)
        {
            try
            {
                return m_calendarItemClient.ReadAllCalendarLong(ownerId, startTime, endTime);
            }
            catch (LargeQueryException e)
            {
                return m_largeQueryTransferClient.GetCustomList<CalendarLong>(e.Message);
            }
        }

        public IList<CalendarLong> ReadUpcomingCalendarItemLong(Guid userId, TimeSpan timespan)
        {
            try
            {
                // The window starts at the current UTC time and is not rounded to whole days. A
                // two-hour timespan queries from now until two hours from now.
                DateTime startTime = DateTime.UtcNow;
                DateTime endTime = startTime.Add(timespan);
                return m_calendarItemClient.ReadAllCalendarLong(userId, startTime, endTime);
            }
            catch (LargeQueryException e)
            {
                return m_largeQueryTransferClient.GetCustomList<CalendarLong>(e.Message);
            }
        }

        public CalendarLong Read(Guid calendarItemId, bool ifDownloadMSGFile)
        {
            // A missing item gives null without any download attempt.
            CalendarLong calendarLong = m_calendarItemClient.Read(calendarItemId);
            if (calendarLong == null) return null;
            if (ifDownloadMSGFile)
            {
                // Guid.Empty means the item has no body file. Only when one exists is it
                // downloaded, and TempLoc receives the local path returned by the transfer client.
                if (calendarLong.Calendar.BodyBinaryFileId != Guid.Empty)
                {
                    calendarLong.TempLoc = m_binaryTransferClient.DownloadFromServerToClient(
                        calendarLong.Calendar.BodyBinaryFileId);
                }
            }
            return calendarLong;
        }

        public string Download(Guid calendarItemId)
        {
            CalendarLong calendarLong = m_calendarItemClient.Read(calendarItemId);
            if (calendarLong == null) return null;
            // Null is returned both when the item is missing and when it has no body file, so
            // callers cannot tell these cases apart.
            if (calendarLong.Calendar.BodyBinaryFileId != Guid.Empty)
            {
                return m_binaryTransferClient.DownloadFromServerToClient(calendarLong.Calendar.BodyBinaryFileId);
            }
            return null;
        }

        public CalendarLong Insert(CalendarLong calendarLong, ItemNew itemNew)
        {
            // Uploads only when the item has no body file id yet and upload arguments are
            // supplied. The returned id is stored in the Calendar before the insert, so the server
            // record points at the uploaded file.
            if (calendarLong.Calendar.BodyBinaryFileId == Guid.Empty && calendarLong.FileUploadArgs != null)
            {
                calendarLong.Calendar.BodyBinaryFileId = m_binaryTransferClient.UploadFromClientToServer(calendarLong.FileUploadArgs);
            }
            return m_calendarItemClient.Insert(calendarLong, itemNew);
        }

        public CalendarLong Update(CalendarLong calendarLong)
        {
            // A body is re-uploaded only if the local temp file still exists and upload arguments
            // are set. Otherwise the existing BodyBinaryFileId is kept.
            if (calendarLong.TempLoc != null && calendarLong.FileUploadArgs != null &&
                System.IO.File.Exists(calendarLong.TempLoc))
            {
                calendarLong.Calendar.BodyBinaryFileId = m_binaryTransferClient.UploadFromClientToServer(calendarLong.FileUploadArgs);
            }

            //for recurrence exception
            if (calendarLong.Recurrence != null && calendarLong.Calendar.RecurrenceType == RecurrenceType.RecurrenceMaster)
            {
                // Each recurrence exception of a master carries its own body, so every exception
                // that is not deleted and has pending upload data gets its own file uploaded.
                foreach (RecurrenceException e in calendarLong.Recurrence.RecurrenceExceptions)
                {
                    if (!e.Deleted && e.CalendarLong.TempLoc != null && e.CalendarLong.FileUploadArgs != null)
                    {
                        e.CalendarLong.Calendar.BodyBinaryFileId = m_binaryTransferClient.UploadFromClientToServer(e.CalendarLong.FileUploadArgs);
                    }
                }
            }
            // Sent after all uploads so that every new BodyBinaryFileId is included in the update.
            return m_calendarItemClient.Update(calendarLong);
        }

        public void Delete(Guid id)
        {
            m_calendarItemClient.Delete(id);
        }

        /// <summary>
        /// Cancels whatever transfer the shared binary client is currently running, whether it
        /// started as an upload or as a download.
        /// </summary>
        public void CancelFileUpload()
        {
            m_binaryTransferClient.CancelCurrentFileTransfer();
        }

        public ItemNew ReadItemNew(Guid userId, Guid itemId)
        {
            return m_calendarItemClient.ReadItemNew(userId, itemId);
        }


        public IDictionary<Guid, IList<CalendarStatus>> GetStatusFromUsers(Guid[] userIds, DateTime startTime, DateTime endTime)
        {
            // Both bounds are converted to UTC before sending. ToUniversalTime treats Unspecified
            // values as local time.
            return m_calendarItemClient.GetStatusFromUsers(userIds, startTime.ToUniversalTime(), endTime.ToUniversalTime());
        }

        public IDictionary<Guid, IList<CalendarLong>> GetRecurrences(Guid[] userIds)
        {
            return m_calendarItemClient.GetRecurrences(userIds);
        }

        public void DeleteSyncedItem(Guid calendarItemId)
        {
            m_calendarItemClient.DeleteSyncedItem(calendarItemId);
        }

        public IList<UserShort> GetSharedCalendarOwners(Guid userId)
        {
            try
            {
                return m_calendarItemClient.GetSharedCalendarOwners(userId);
            }
            catch (LargeQueryException e)
            {
                // Same fallback as the other reads, but through GetList rather than GetCustomList.
                return m_largeQueryTransferClient.GetList<UserShort>(e.Message);
            }
        }

        public IList<Guid> GetSubscriberIDs(Guid id)
        {
            try
            {
                return m_calendarItemClient.GetSubscriberIDs(id);
            }
            catch (LargeQueryException e)
            {
                return m_largeQueryTransferClient.GetList<Guid>(e.Message);
            }
        }

        public void ShareCalendar(Guid ownerUserId, Guid subscriberUserId)
        {
            m_calendarItemClient.ShareCalendar(ownerUserId, subscriberUserId);
        }

        public void UnshareCalendar(Guid ownerUserId, Guid subscriberUserId)
        {
            m_calendarItemClient.UnshareCalendar(ownerUserId, subscriberUserId);
        }

        public IList<Calendar> ReadTopLatest(Entity entity, Entity parentEntity, int latestNumber)
        {
            return m_calendarItemClient.ReadTopLatest(entity, parentEntity, latestNumber);
        }

        public IList<CalendarSyncHeader> LoadAllCalendarSyncHeaders(Guid userId, DateTime lastSyncedDateTime)
        {
            try
            {
                return m_calendarItemClient.LoadAllCalendarSyncHeaders(userId, lastSyncedDateTime);
            }
            catch (LargeQueryException e)
            {
                return m_largeQueryTransferClient.GetList<CalendarSyncHeader>(e.Message);
            }
        }

        public IList<CalendarSyncHeader> LoadAllCalendarSyncHeaders(Guid userId, IList<Guid> idList)
        {
            try
            {
                return m_calendarItemClient.LoadAllCalendarSyncHeaders(userId, idList);
            }
            catch (LargeQueryException e)
            {
                return m_largeQueryTransferClient.GetList<CalendarSyncHeader>(e.Message);
            }
        }

        /// <summary>
        /// Re-raises the transfer client's event with this proxy as sender, and does nothing when
        /// no one is subscribed.
        /// </summary>
        void OnTransferStatus(Object sender, FileTransferEventArgs e)
        {
            if (OnProgress != null)
            {
                OnProgress(this, e);
            }
        }                
    }
}
