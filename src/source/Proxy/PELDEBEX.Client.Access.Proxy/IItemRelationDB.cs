using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// The ListAll overloads differ only by the leading id. ListAllShared uses the same three
		/// arguments but returns relations shared to that id.
		/// </summary>
		public interface IItemRelationDB
		{

				/// <summary>
				/// List all item relations
				/// </summary>
				/// <param name="itemType"></param>
				/// <param name="itemId"></param>
				/// <returns></returns>
				IList<ItemRelation> ListAll(ItemType itemType, Guid itemId);

				/// <summary>
				/// List all item relations
				/// </summary>
				/// <param name="id"></param>
				/// <param name="itemType"></param>
				/// <param name="itemId"></param>
				/// <returns></returns>
				IList<ItemRelation> ListAll(Guid id, ItemType itemType, Guid itemId);

				/// <summary>
				/// List all shared to me.
				/// </summary>
				/// <param name="id"></param>
				/// <param name="itemType"></param>
				/// <param name="itemId"></param>
				/// <returns></returns>
				IList<ItemRelation> ListAllShared(Guid id, ItemType itemType, Guid itemId);


				/// <summary>
				/// Checks direction as well as both ends. Delete below takes no direction, so it is
				/// not scoped the same way.
				/// </summary>
				bool Contains(EntityType entityType, Guid entityId, ItemType itemType, Guid itemId, ItemDirection direction);


				/// <summary>
				/// Insert a relation
				/// </summary>
				/// <param name="relation"></param>
				void Insert(ItemRelation relation);

				/// <summary>
				/// Move an item relation
				/// </summary>
				/// <param name="newRelation"></param>
				/// <param name="origEntity"></param>
				void Move(ItemRelation newRelation, Entity origEntity);

				/// <summary>
				/// Delete
				/// </summary>
				/// <param name="leftType"></param>
				/// <param name="leftId"></param>
				/// <param name="rightType"></param>
				/// <param name="rightId"></param>
				void Delete(EntityType leftType, Guid leftId, ItemType rightType, Guid rightId);

				/// <summary>
				/// Delete
				/// </summary>
				/// <param name="relations"></param>
				void Delete(IList<ItemRelation> relations);
		}
}
