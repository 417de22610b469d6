/*
 * Saves ticket replies through ObjectDBImpl's proxy and uploads an attached file first when one
 * exists on disk. Save(ticketReply, filePath) and SaveOrUpdate both upload the file as a
 * ticket-reply attachment authored by the owned system contact from IContactDB. They then store
 * the returned BinaryFileId and the bare file name on the reply before sending it.
 */
using System;
using System.IO;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TicketReplyDBImpl : ObjectDBImpl<ServerCluster.Client.ITicketReplyDB, TicketReply>, ITicketReplyDB
    {
        private readonly IContactDB _contactDB;

        public TicketReplyDBImpl(string baseUrl, IContactDB contactDB) : base(baseUrl)
        {
            _contactDB = contactDB;
        }

        public TicketReply Save(TicketReply ticketReply, string filePath)
        {
            // A blank or missing path skips the upload without error, and the reply is saved with
            // its current attachment fields.
            if (!string.IsNullOrWhiteSpace(filePath) && File.Exists(filePath))
            {
                // This makes a remote call to the contact service on every upload, because the id
                // is not kept between calls.
                Guid myContactId = _contactDB.GetOwnedSystemContactId();
                var uploadArg = new FileUploadArgs(new Entity(EntityType.Contact, myContactId), BinaryFileUploadType.AttachmentTicketReply, filePath);
                ticketReply.BinaryFileId = BinaryFileTransfer.UploadFromClientToServer(uploadArg);
                // Only the file name is stored, so dir\log.txt becomes log.txt.
                ticketReply.AttachmentName = Path.GetFileName(filePath);
            }

            // This goes straight to Proxy.Save rather than through base.SaveOrUpdate, unlike the
            // override below.
            return Proxy.Save(ticketReply);
        }

        public override TicketReply SaveOrUpdate(TicketReply entity)
        {
            if (!string.IsNullOrWhiteSpace(entity.AttachPath) && File.Exists(entity.AttachPath))
            {
                Guid myContactId = _contactDB.GetOwnedSystemContactId();
                var uploadArg = new FileUploadArgs(new Entity(EntityType.Contact, myContactId), BinaryFileUploadType.AttachmentTicketReply, entity.AttachPath);
                entity.BinaryFileId = BinaryFileTransfer.UploadFromClientToServer(uploadArg);
                entity.AttachmentName = Path.GetFileName(entity.AttachPath);
            }

            return base.SaveOrUpdate(entity);
        }
    }
}
