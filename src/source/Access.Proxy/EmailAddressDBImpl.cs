/*
 * Remoting proxy for e-mail addresses of entities and users. Most calls go straight to the remote
 * EmailAddressDB object. Only the batch ReadDefault handles a result too large to return directly:
 * it catches LargeQueryException and fetches the list through a separate large-query transfer.
 * Every other exception from the server reaches the caller unchanged.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Object;
namespace PELDEBEX.Client.Access.Proxy
{
    public class EmailAddressDBImpl : IEmailAddressDB
    {
        #region Fields
        private readonly ServerCluster.Client.IEmailAddressDB _emailAddressDB;
        /// <summary>
        /// Used only by the batch ReadDefault, to collect results that the server refuses to send
        /// inline.
        /// </summary>
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;
        #endregion
        #region IEmailAddressDB Members
        public EmailAddressDBImpl(string baseUrl)
        {
            _emailAddressDB = (ServerCluster.Client.IEmailAddressDB)Activator.GetObject(typeof(ServerCluster.Client.IEmailAddressDB), baseUrl + "/EmailAddressDB.rem");
            // Built from the same baseUrl as the EmailAddressDB proxy, so both reach the same
            // server.
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }
        public ServerCluster.Property.EmailAddress Read(Guid id)
        {
            return _emailAddressDB.Read(id);
        }
        public IList<ServerCluster.Property.EmailAddress> ReadAll(Entity entity)
        {
            return _emailAddressDB.ReadAll(entity);
        }
        public ServerCluster.Property.EmailAddress ReadDefault(Entity entity)
        {
            return _emailAddressDB.ReadDefault(entity);
        }
        /// <summary>
        /// Returns one EmailAddressLong entry per result the server produces for the given
        /// entities.
        /// </summary>
        public IList<ServerCluster.Property.EmailAddressLong> ReadDefault(Entity[] entities)
        {
            try
            {
                return _emailAddressDB.ReadDefault(entities);
            }
            catch (LargeQueryException largeQueryException)
            {
                // The exception's Message is passed as the handle for the large result, and
                // GetList fetches the list it names. Only LargeQueryException takes this route.
                return _largeQueryTransferImpl.GetList<ServerCluster.Property.EmailAddressLong>(largeQueryException.Message);
            }
        }
        /// <summary>
        /// The server resolves which entity is the sender for this address, within the scope of the
        /// given user.
        /// </summary>
        public Entity FindSenderFromEmailAddress(Guid userId, string emailAddress)
        {
            return _emailAddressDB.FindSenderFromEmailAddress(userId, emailAddress);
        }
        public IList<Entity> FindEntitiesFromEmailAddress(Guid userId, string emailAddress)
        {
            return _emailAddressDB.FindEntitiesFromEmailAddress(userId, emailAddress);
        }
        /// <summary>
        /// Returns every address the server lists for the user, as plain strings.
        /// </summary>
        public IList<string> ReadAllEmailAddresses(Guid userId)
        {
            return _emailAddressDB.ReadAllEmailAddresses(userId);
        }
        /// <summary>
        /// The returned Guid is the id the server gives the new address under the entity.
        /// </summary>
        public Guid Insert(Entity entity, ServerCluster.Property.EmailAddress emailAddress)
        {
            return _emailAddressDB.Insert(entity, emailAddress);
        }
        public ServerCluster.Property.EmailAddress ReadUserDefaultEmailAddress(Guid userId)
        {
            return _emailAddressDB.ReadUserDefaultEmailAddress(userId);
        }
        #endregion
    }
}
