// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the e-mail addresses of entities.</summary>
    public interface IEmailAddressDB
    {
        EmailAddress Read(Guid id);

        IList<EmailAddress> ReadAll(Object.Entity entity);

        EmailAddress ReadDefault(Object.Entity entity);

        IList<EmailAddressLong> ReadDefault(Object.Entity[] entities);

        Object.Entity FindSenderFromEmailAddress(Guid userId, string emailAddress);

        IList<Object.Entity> FindEntitiesFromEmailAddress(Guid userId, string emailAddress);

        IList<string> ReadAllEmailAddresses(Guid userId);

        Guid Insert(Object.Entity entity, EmailAddress emailAddress);

        EmailAddress ReadUserDefaultEmailAddress(Guid userId);
    }
}
