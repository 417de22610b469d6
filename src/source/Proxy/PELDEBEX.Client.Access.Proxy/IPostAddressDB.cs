/*
 * Declares one read: all postal addresses attached to an entity, returned as a list.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.Client.Access.Proxy
{
		public interface IPostAddressDB
		{
				/// <summary>
				/// ReadAll
				/// </summary>
				/// <param name="entity"></param>
				/// <returns></returns>
				IList<PostAddress> ReadAll(Entity entity);
		}
}
