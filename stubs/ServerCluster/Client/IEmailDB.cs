// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Email;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for e-mails, their senders and recipients, and the e-mail sync.</summary>
    public interface IEmailDB
    {
        EmailLong Read(Guid emailItemId);

        IList<EmailUser> ReadAll(Guid userId, DateTime timeStamp);

        ISet<Guid> ReadAllUnreplied(Guid userId, DateTime sentOnAfter);

        IList<Email.Email> ReadAll(Object.Entity entity, Object.Entity parentEntity, EntityLevel level, ItemDirection direction, DateTime startTime, DateTime endTime, bool showOwnedEmailOnly);

        IList<Email.Email> ReadTopLatest(Object.Entity entity, Object.Entity parentEntity, EntityLevel level, ItemDirection direction, int latestNumber, bool showOwnedEmailOnly);

        IList<EmailUser> ReadAllUnknownByEmailAddress(Guid userId, string emailAddress);

        Email.Email Update(Email.Email email, ItemNew itemNew);

        IList<EmailSyncHeader> LoadAllEmailSyncHeaders(Guid userId, DateTime modifiedAfter);

        IList<EmailSyncHeader> LoadAllEmailSyncHeaders(Guid userId, IList<Guid> idList);

        void DeleteEmailFromSync(Guid emailItemId, Guid userId);

        IList<EmailUser> ReadRecent(Guid userId, ItemDirection itemDirection, bool isKnown, int top);
    }
}
