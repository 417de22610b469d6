/*
 * Client-side proxy for contacts that combines three remote channels: the Contact service for
 * records, a binary file transfer for photo and business card images, and a large-query transfer
 * for results too big for a normal reply. Read fetches the contact and then opens each image
 * stream by its BinaryFileId. Insert and Update upload image streams first and write the returned
 * ids into the entity before sending it, so the record refers to files already saved. Upload
 * progress reaches callers through OnProgress, and list loads fall back to the large-query channel
 * when the server throws LargeQueryException.
 */
using System;
using System.IO;
using PELDEBEX.ServerCluster.Client;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.MetaData;
using Microsoft.Extensions.Logging;
using PELDEBEX.Utils.Common;
using PELDEBEX.Utils.Json;
using PELDEBEX.Utils.Mail;
using EmailAddress = PELDEBEX.ServerCluster.Property.EmailAddress;
using PELDEBEX.Client.Global;

namespace PELDEBEX.Client.Access.Proxy
{
    public class ContactDBImpl : IContactDB
    {
        /// <summary>
        /// GetCurrentMethod inside a static field initializer returns the type's static
        /// constructor, so DeclaringType is ContactDBImpl and log entries use that category.
        /// </summary>
        private static readonly ILogger _logger = AppLogger.CreateLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        private readonly IBinaryFileTransfer _file;
        private readonly ServerCluster.Client.IContactDB _db;
        private readonly LargeQueryTransferImpl _largeQuery;

        public ContactDBImpl(string baseUrl)
        {
            _db = (ServerCluster.Client.IContactDB)Activator.GetObject(typeof(ServerCluster.Client.IContactDB), baseUrl + "Contact");
            _file = new BinaryFileTransferImpl(baseUrl);
            // This subscription is made once per instance, and it is what passes upload progress
            // from _file on to OnProgress subscribers.
            _file.FileTransferStatus += _file_FileTransferStatus;

            _largeQuery = new LargeQueryTransferImpl(baseUrl);
        }

        #region IContactDB Members

        public ContactLong Read(Guid id)
        {
            ContactLong contact = _db.Read(id);
            if (contact == null)
                return null;

            // Image failures are logged and then dropped, so a missing file does not stop the
            // contact from being returned. The failed item's PictureStream is simply not assigned
            // here, and the same applies to business cards below.
            foreach (PhotoLong p in contact.Photos)
            {
                // include bitmap
                try
                {
                    p.PictureStream = _file.OpenStreamFile(p.Photo.BinaryFileId);
                }
                catch (Exception e)
                {
                    _logger.LogError(e, "Cannot find photo BinaryFileId={BinaryFileId}", p.Photo.BinaryFileId);
                }
            }

            foreach (BusinessCardLong b in contact.BusinessCards)
            {
                try
                {
                    // include bitmap
                    b.PictureStream = _file.OpenStreamFile(b.BusinessCard.BinaryFileId);
                }
                catch (Exception e)
                {
                    _logger.LogError(e, "Cannot find contact business card BinaryFileId={BinaryFileId}", b.BusinessCard.BinaryFileId);
                }
            }

            return contact;
        }

        public ContactOwner ContactFromContactId(Guid id)
        {
            return _db.ContactFromContactId(id);
        }

        public System.Collections.Generic.IList<ContactOwner> ContactFromIds(System.Collections.Generic.IList<Guid> ids)
        {
            // When the server answers with LargeQueryException, the exception's message is passed
            // to the large-query channel, which fetches the list by a separate transfer. Any other
            // exception reaches the caller.
            try
            {
                return _db.ContactFromIds(ids);
            }
            catch (LargeQueryException lqx)
            {
                return _largeQuery.GetCustomList<ContactOwner>(lqx.Message);
            }
        }

        public System.Collections.Generic.IList<PELDEBEX.ServerCluster.Entity.ContactOwner> LoadAllContactsByUserId(System.Guid userId)
        {
            try
            {
                return _db.LoadAllContactsByUserId(userId);
            }
            catch (LargeQueryException lqx)
            {
                return _largeQuery.GetCustomList<PELDEBEX.ServerCluster.Entity.ContactOwner>(lqx.Message);
            }
        }

        public ContactLong Insert(ContactLong contact)
        {
            // One args object per image kind is reused for every item, with only Filename changed,
            // so each upload gets its own temporary name under Global.TempPath, built from a new
            // Guid in the default hyphenated format.
            FileUploadArgs e = new FileUploadArgs(new PELDEBEX.ServerCluster.Object.Entity(EntityType.Contact, contact.Contact.Id), BinaryFileUploadType.Photo, null);
            foreach (PhotoLong p in contact.Photos)
            {
                e.Filename = string.Format(@"{0}{1}{2}", Global.Global.TempPath, Path.DirectorySeparatorChar, Guid.NewGuid());
                // Every image is uploaded whatever its state, and SaveStreamFile's return value
                // becomes the BinaryFileId stored with the contact. If an upload throws, the
                // exception leaves Insert before _db.Insert is reached.
                p.Photo.BinaryFileId = _file.SaveStreamFile(p.PictureStream, e);
            }

            e = new FileUploadArgs(new PELDEBEX.ServerCluster.Object.Entity(EntityType.Contact, contact.Contact.Id), BinaryFileUploadType.BusinessCard, null);
            foreach (BusinessCardLong b in contact.BusinessCards)
            {
                e.Filename = string.Format(@"{0}{1}{2}", Global.Global.TempPath, Path.DirectorySeparatorChar, Guid.NewGuid());
                b.BusinessCard.BinaryFileId = _file.SaveStreamFile(b.PictureStream, e);
            }

            // The entity sent now carries the new file ids, and the contact the server returns is
            // passed back to the caller.
            return _db.Insert(contact);
        }

        public void Update(ContactLong contact)
        {
            FileUploadArgs e = new FileUploadArgs(new PELDEBEX.ServerCluster.Object.Entity(EntityType.Contact, contact.Contact.Id), BinaryFileUploadType.Photo, null);
            foreach (PhotoLong p in contact.Photos)
            {
                // Only images marked Insert or Update are uploaded. Any other change type keeps
                // its current BinaryFileId, so unchanged pictures are not sent again.
                if (p.PictureChangeType == ChangeType.Insert || p.PictureChangeType == ChangeType.Update)
                {
                    // The N format gives 32 hex digits without hyphens, and Path.Combine adds a
                    // separator only when TempPath does not already end with one.
                    e.Filename = Path.Combine(Global.Global.TempPath, string.Format(@"{0:N}", Guid.NewGuid()));
                    p.Photo.BinaryFileId = _file.SaveStreamFile(p.PictureStream, e);
                }
            }

            e = new FileUploadArgs(new PELDEBEX.ServerCluster.Object.Entity(EntityType.Contact, contact.Contact.Id), BinaryFileUploadType.BusinessCard, null);
            foreach (BusinessCardLong b in contact.BusinessCards)
            {
                if (b.PictureChangeType == ChangeType.Insert || b.PictureChangeType == ChangeType.Update)
                {
                    e.Filename = Path.Combine(Global.Global.TempPath, $@"{Guid.NewGuid():N}");

                    b.BusinessCard.BinaryFileId = _file.SaveStreamFile(b.PictureStream, e);
                }
            }

            // This runs after all uploads, so the update refers to the new file ids.
            _db.Update(contact);
        }

        public void Delete(Guid id)
        {
            _db.Delete(id);
        }

        /// <summary>
        /// Backing event for OnProgress; the explicit accessors below add and remove subscribers on
        /// it.
        /// </summary>
        private event EventHandler<FileTransferEventArgs> OnProgressEvent;

        public event EventHandler<FileTransferEventArgs> OnProgress
        {
            add { OnProgressEvent += value; }
            remove { OnProgressEvent -= value; }
        }

        /// <summary>
        /// Goes to the shared file channel, so it acts on whatever transfer that channel is
        /// running, such as an upload started by Insert or Update.
        /// </summary>
        public void CancelFileUpload()
        {
            _file.CancelCurrentFileTransfer();
        }

        public Guid ReadContactIdFromUserId(Guid userId, Guid contactUserId)
        {
            return _db.ReadContactIdFromUserId(userId, contactUserId);
        }

        public Guid GetOwnedSystemContactId()
        {
            // The logged-in user id is passed as both the owner and the contact's user, so this
            // asks for that user's contact entry for themselves.
            return _db.ReadContactIdFromUserId(Global.Global.LoginUserId, Global.Global.LoginUserId);
        }

        public void SetDisable(System.Guid[] contactIds, bool ifDisable)
        {
            _db.SetDisable(contactIds, ifDisable);
        }

        public System.DateTime GetMostRecentCommunication(System.Guid id, PELDEBEX.ServerCluster.Object.ItemDirection direction)
        {
            return _db.GetMostRecentCommunication(id, direction);
        }

        public System.Collections.Generic.IList<System.Guid> GetLastModifiedIds(int maxNumber, PELDEBEX.ServerCluster.Object.Entity owner)
        {
            return _db.GetLastModifiedIds(maxNumber, owner);
        }

        public System.Collections.Generic.IList<PELDEBEX.ServerCluster.Module.ContactSyncHeader> LoadAllContactHeaders(System.Guid userId, System.DateTime lastModifiedTime)
        {
            try
            {
                return _db.LoadAllContactHeaders(Global.Global.LoginUserId, lastModifiedTime);
            }
            catch (LargeQueryException lqx)
            {
                return _largeQuery.GetList<ContactSyncHeader>(lqx.Message);
            }
        }

        public System.Collections.Generic.IList<PELDEBEX.ServerCluster.Module.ContactSyncHeader> LoadAllContactHeaders(System.Guid userId, System.Collections.Generic.IList<System.Guid> idList)
        {
            try
            {
                return _db.LoadAllContactHeaders(Global.Global.LoginUserId, idList);
            }
            catch (LargeQueryException lqx)
            {
                return _largeQuery.GetList<ContactSyncHeader>(lqx.Message);
            }
        }

        public System.Guid MergeContacts(System.Guid destId, System.Collections.Generic.IList<System.Guid> srcIds)
        {
            // The logged-in user is supplied as the merging user, so callers give only the
            // destination id and the source ids.
            return _db.MergeContacts(Global.Global.LoginUserId, destId, srcIds);
        }

        public bool IsMergeContactsDone(System.Guid requestId)
        {
            return _db.IsMergeContactsDone(requestId);
        }

        public IList<PortfolioContact> LoadAllPortfolioContacts(Guid categoryId)
        {
            return _db.LoadAllPortfolioContacts(categoryId);
        }

        public ContactLong LoadContactByEmailAddress(string emailAddress)
        {
            // Supplies the logged-in user id together with the address.
            return _db.LoadContactByEmailAddress(Global.Global.LoginUserId, emailAddress);
        }

        public IList<ContactListView> LoadAllByBirthday(Guid userId, bool isIncludeShared)
        {
            return _db.LoadAllByBirthday(userId, isIncludeShared);
        }

        public IList<PhoneNumber> AddPhoneNumbers(Guid contactId, IList<PhoneNumber> newPhoneNumbers)
        {
            return _db.AddPhoneNumbers(contactId, newPhoneNumbers);
        }

        private void _file_FileTransferStatus(object sender, FileTransferEventArgs e)
        {
            // Raises the event again with this proxy as the sender. When there are no subscribers,
            // the null-conditional call does nothing.
            OnProgressEvent?.Invoke(this, e);
        }
        #endregion
    }
}
