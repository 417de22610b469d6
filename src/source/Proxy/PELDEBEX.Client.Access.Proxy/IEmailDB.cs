using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Two ReadAll overloads return different shapes. The userId/timeStamp form returns
		/// EmailUser rows and the entity form returns Email rows. Both are named ReadAll, so a
		/// change in arguments can switch the result type.
		/// </summary>
		public interface IEmailDB
		{
				/// <summary>
				/// Read a email long
				/// </summary>
				/// <param name="emailItemId"></param>
				/// <param name="ifDownloadEmailFile"></param>
				/// <param name="ifDownloadPreviewFile"></param>
				/// <returns></returns>
				EmailLong Read(Guid emailItemId, bool ifDownloadEmailFile, bool ifDownloadPreviewFile = false);


				/// <summary>
				/// Read all unknown email users when time greater than timeStamp
				/// </summary>
				/// <param name="userId"></param>
				/// <param name="timeStamp"></param>
				/// <returns></returns>
				IList<EmailUser> ReadAll(Guid userId, DateTime timeStamp);

				/// <summary>
				/// ReadAllUnreplied
				/// </summary>
				/// <param name="userId"></param>
				/// <param name="sentOnAfter"></param>
				/// <returns></returns>
				ISet<Guid> ReadAllUnreplied(Guid userId, DateTime sentOnAfter);

				/// <summary>
				/// Read all unseen items
				/// </summary>
				/// <param name="entity"></param>
				/// <param name="parentEntity"></param>
				/// <param name="level"></param>
				/// <param name="direction"></param>
				/// <param name="startTime"></param>
				/// <param name="endTime"></param>
				/// <returns></returns>
				IList<Email> ReadAll(Entity entity, Entity parentEntity, EntityLevel level, ItemDirection direction, DateTime startTime, DateTime endTime);

				/// <summary>
				/// ReadTopLatest
				/// </summary>
				/// <param name="entity"></param>
				/// <param name="parentEntity"></param>
				/// <param name="level"></param>
				/// <param name="direction"></param>
				/// <param name="latestNumber"></param>
				/// <returns></returns>
				IList<Email> ReadTopLatest(Entity entity, Entity parentEntity, EntityLevel level, ItemDirection direction, int latestNumber);


				/// <summary>
				/// Read all unknown email users by email address
				/// </summary>
				/// <param name="userId"></param>
				/// <param name="emailAddress"></param>
				/// <returns></returns>
				IList<EmailUser> ReadAllUnknownByEmailAddress(Guid userId, string emailAddress);

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="email"></param>
				/// <param name="itemNew"></param>
				/// <returns></returns>
				 Email Update(Email email, ItemNew itemNew);


				/// <summary>
				/// Event
				/// </summary>
				event EventHandler<FileTransferEventArgs> OnProgress;

				/// <summary>
				/// CancelFileUpload
				/// </summary>
				void CancelFileUpload();


				/// <summary>
				/// Load all email sync headers
				/// </summary>
				/// <param name="userId"></param>
				/// <param name="modifiedAfter"></param>
				/// <returns></returns>
				IList<EmailSyncHeader> LoadAllEmailSyncHeaders(Guid userId, DateTime modifiedAfter);

				/// <summary>
				/// Load EmailSyncHeader by Id list
				/// </summary>
				/// <param name="userId"></param>
				/// <param name="idList"></param>
				/// <returns></returns>
				IList<EmailSyncHeader> LoadAllEmailSyncHeaders(Guid userId, IList<Guid> idList);

                /// <summary>
                /// DeleteEmailFromSync
                /// </summary>
                /// <param name="emailItemId"></param>
                /// <param name="userId"></param>
                void DeleteEmailFromSync(Guid emailItemId, Guid userId);

                /// <summary>
                /// ReadRecent
                /// </summary>
                /// <param name="itemDirection"></param>
                /// <param name="isKnown"></param>
                /// <param name="top"></param>
                /// <returns></returns>
                IList<EmailUser> ReadRecent(ItemDirection itemDirection, bool isKnown, int top);
		}
}
