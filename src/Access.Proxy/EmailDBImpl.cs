/*
 * Wraps a remote email service reached through .NET Remoting and adds client-side file downloads
 * plus a fallback for oversized results. The constructor builds three collaborators from one base
 * URL: the remoting proxy, a binary file transfer that pulls email and preview files to the
 * client, and a large-query transfer. Most list reads catch LargeQueryException and pass its
 * message to the large-query transfer, which returns the list instead. Status events from the
 * binary transfer are re-raised through OnProgress with this object as the sender.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.BinaryFile.Delegate;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;
using FileTransferEventArgs = PELDEBEX.ServerCluster.Common.FileTransferEventArgs;

namespace PELDEBEX.Client.Access.Proxy
{
    public class EmailDBImpl : IEmailDB
    {
        /// <summary>
        /// Activator.GetObject only builds this proxy without contacting the server, so a wrong URL
        /// or an unreachable server shows up on the first call rather than in the constructor.
        /// </summary>
        private readonly PELDEBEX.ServerCluster.Client.IEmailDB _proxy;

        private readonly IBinaryFileTransfer _binaryTransfer;

        private readonly LargeQueryTransferImpl _largeQueryTransfer;

        public EmailDBImpl(string baseUrl)
        {
            // The endpoint is plain concatenation of the base URL and the EmailDBSharing app
            // setting, so the setting has to supply everything that follows the base URL.
            _proxy = (PELDEBEX.ServerCluster.Client.IEmailDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IEmailDB), baseUrl + ConfigurationManager.AppSettings["EmailDBSharing"]);
            _binaryTransfer = new BinaryFileTransferImpl(baseUrl);

            // Subscribed for the whole lifetime of this object, so status from any download that
            // Read starts reaches OnProgress.
            _binaryTransfer.FileTransferStatus += OnFileTransferStatus;
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        /// <summary>
        /// Fetches the server record first and then downloads at most one file. ifDownloadEmailFile
        /// takes priority, so passing both flags as true downloads only the email file. A null
        /// record returns null without any download.
        /// </summary>
        public EmailLong Read(Guid emailItemId, bool ifDownloadEmailFile, bool ifDownloadPreviewFile = false)
        {
            var emailLong = _proxy.Read(emailItemId);
            if (emailLong == null)
                return null;
            if (ifDownloadEmailFile)
            {
                // The value stored is the client-side path returned by the transfer, not the
                // server file id.
                emailLong.BinaryFilePath = _binaryTransfer.DownloadFromServerToClient(emailLong.Email.BinaryFileId);
            }
            else if (ifDownloadPreviewFile)
            {
                // 优先判断Email表中的PreviewFile是否存在，
                // 如果不存在，再判断Email中的BinaryFile（旧有的预览和附件混放在同一个BinaryFileId中，升级时候没有更新预览文件）
                if (emailLong.Email.PreviewFileId != Guid.Empty)
                {
                    emailLong.PreviewFilePath = _binaryTransfer.DownloadFromServerToClient(emailLong.Email.PreviewFileId);
                }
                else
                {
                    // This fallback fills BinaryFilePath rather than PreviewFilePath, so a caller
                    // that asked for a preview has to check both properties.
                    emailLong.BinaryFilePath = _binaryTransfer.DownloadFromServerToClient(emailLong.Email.BinaryFileId);
                }
            }
            return emailLong;
        }

        /// <summary>
        /// An oversized result arrives as LargeQueryException, and GetCustomList builds the same
        /// list from the exception's message.
        /// </summary>
        public IList<EmailUser> ReadAll(Guid userId, DateTime timeStamp)
        {
            try
            {
                return _proxy.ReadAll(userId, timeStamp);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<EmailUser>(lqe.Message);
            }
        }

        public ISet<Guid> ReadAllUnreplied(Guid userId, DateTime sentOnAfter)
        {
            return _proxy.ReadAllUnreplied(userId, sentOnAfter);
        }

        public IList<EmailSyncHeader> LoadAllEmailSyncHeaders(Guid userId, IList<Guid> idList)
        {
            try
            {
                return _proxy.LoadAllEmailSyncHeaders(userId, idList);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetList<EmailSyncHeader>(lqe.Message);
            }

        }

        public void DeleteEmailFromSync(Guid emailItemId, Guid userId)
        {
            _proxy.DeleteEmailFromSync(emailItemId, userId);
        }

        public IList<EmailUser> ReadRecent(ItemDirection itemDirection, bool isKnown, int top)
        {
            try
            {
                // The user id comes from the global login rather than from the caller, so this
                // overload cannot query for another user.
                return _proxy.ReadRecent(Global.Global.LoginUserId, itemDirection, isKnown, top);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<EmailUser>(lqe.Message);
            }

        }

        public IList<Email> ReadAll(Entity entity, Entity parentEntity, EntityLevel level, ItemDirection direction, DateTime startTime, DateTime endTime)
        {
            try
            {
                // Both bounds are widened to whole days unless they hold the SQL minimum or
                // maximum sentinel, which is passed through unchanged as an open bound. For
                // example, a start at 14:30 becomes 00:00:00 of that day and an end at 09:15
                // becomes 23:59:59 of that day. The rebuilt values have DateTimeKind.Unspecified.
                if (startTime != System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                {
                    startTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, 0, 0, 0);
                }
                if (endTime != System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                {
                    endTime = new DateTime(endTime.Year, endTime.Month, endTime.Day, 23, 59, 59);
                }
                // The global ShowOwnedEmailOnly setting is sent with every date-range read, as it
                // is in ReadTopLatest.
                return _proxy.ReadAll(entity, parentEntity, level, direction, startTime, endTime, Global.Global.ShowOwnedEmailOnly);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<Email>(lqe.Message);
            }
        }

        public IList<Email> ReadTopLatest(Entity entity, Entity parentEntity, EntityLevel level, ItemDirection direction, int latestNumber)
        {
            // This method has no large-query fallback, so a LargeQueryException from the server
            // reaches the caller.
            return _proxy.ReadTopLatest(entity, parentEntity, level, direction, latestNumber, Global.Global.ShowOwnedEmailOnly);
        }


        public IList<EmailUser> ReadAllUnknownByEmailAddress(Guid userId, string emailAddress)
        {
            try
            {
                return _proxy.ReadAllUnknownByEmailAddress(userId, emailAddress);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<EmailUser>(lqe.Message);
            }
        }

        public Email Update(Email email, ItemNew itemNew)
        {
            return _proxy.Update(email, itemNew);
        }

        #region sharepoint
        public IList<EmailSyncHeader> LoadAllEmailSyncHeaders(Guid userId, DateTime modifiedAfter)
        {
            try
            {
                return _proxy.LoadAllEmailSyncHeaders(userId, modifiedAfter);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetList<EmailSyncHeader>(lqe.Message);
            }
        }


        #endregion

        #region progressbar
        public event EventHandler<FileTransferEventArgs> OnProgress;

        /// <summary>
        /// Acts on the binary transfer that Read uses for downloads.
        /// </summary>
        public void CancelFileUpload()
        {
            _binaryTransfer.CancelCurrentFileTransfer();
        }


        /// <summary>
        /// Re-raises the event with this object as the sender, and does nothing when OnProgress has
        /// no subscribers.
        /// </summary>
        void OnFileTransferStatus(object sender, FileTransferEventArgs e)
        {
            if (OnProgress != null)
                OnProgress(this, e);
        }
        #endregion
    }
}
