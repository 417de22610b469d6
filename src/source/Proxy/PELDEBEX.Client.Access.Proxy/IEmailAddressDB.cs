using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Email addresses are read per Entity, per address id or per user id. Only Insert writes,
		/// and it returns the new address id.
		/// </summary>
		public interface IEmailAddressDB
		{
				/// <summary>
				/// Read
				/// </summary>
				/// <param name="id"></param>
				/// <returns></returns>
				EmailAddress Read(Guid id);

				/// <summary>
				/// ReadAll
				/// </summary>
				IList<EmailAddress> ReadAll(Entity entity);


				/// <summary>
				/// Read default email address
				/// </summary>
				/// <param name="entity"></param>
				/// <returns></returns>
				EmailAddress ReadDefault(Entity entity);

				/// <summary>
				/// Read default email address of entities 
				/// If specified entity doesn't has email address, it will be ignored.
				/// </summary>
				/// <param name="entities"></param>
				/// <returns></returns>
				IList<EmailAddressLong> ReadDefault(Entity[] entities);


				/// <summary>
				/// Find entity by email address and check which entity is user.
				/// If no any entity or no any user find, it will return Guid Empty;
				/// </summary>
				/// <param name="userId"></param>
				/// <param name="emailAddress"></param>
				/// <returns></returns>
				Entity FindSenderFromEmailAddress(Guid userId, String emailAddress);

				/// <summary>
				/// FindEntitiesFromEmailAddress
				/// </summary>
				/// <param name="userId"></param>
				/// <param name="emailAddress"></param>
				/// <returns></returns>
				IList<Entity> FindEntitiesFromEmailAddress(Guid userId, String emailAddress);

				/// <summary>
				/// Read all emailaddress in string form
				/// </summary>
				/// <param name="id"></param>
				/// <returns></returns>
				IList<string> ReadAllEmailAddresses(Guid id);


				/// <summary>
				/// Insert
				/// </summary>
				/// <param name="entity"></param>
				/// <param name="emailAddress"></param>
				Guid Insert(Entity entity, EmailAddress emailAddress);

				/// <summary>
				/// Read defaut user email address.
				/// </summary>
				/// <param name="id"></param>
				/// <returns></returns>
				EmailAddress ReadUserDefaultEmailAddress(Guid id);
		}
}
