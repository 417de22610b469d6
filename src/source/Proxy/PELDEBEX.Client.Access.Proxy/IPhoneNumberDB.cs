using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// The number is passed as a PhoneNumber object, not a string.
		/// </summary>
		public interface IPhoneNumberDB
		{
				/// <summary>
				/// ReadAll
				/// </summary>
				/// <param name="entity"></param>
				/// <returns></returns>
				IList<PhoneNumber> ReadAll(Entity entity);

				/// <summary>
				/// ReadDefault
				/// </summary>
				/// <param name="entity"></param>
				/// <returns></returns>
				PhoneNumber ReadDefault(Entity entity);


				/// <summary>
				/// Find caller by phone number.
				/// Result may contain more than one entity, or maybe none.
				/// </summary>
				/// <param name="id"></param>
				/// <param name="phoneNumber"></param>
				/// <returns></returns>
				IList<Entity> FindCallers(Guid id, PhoneNumber phoneNumber);
		}
}
