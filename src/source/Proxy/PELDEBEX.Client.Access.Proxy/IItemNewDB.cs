using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// A record is found by item id, item type, user and direction together, so a change in any
		/// one of them reads a different record.
		/// </summary>
		public interface IItemNewDB
		{
				/// <summary>
				/// Read
				/// </summary>
				/// <param name="itemId"></param>
				/// <param name="itemType"></param>
				/// <param name="userId"></param>
				/// <param name="direction"></param>
				/// <returns></returns>
				ItemNew Read(Guid itemId, ItemType itemType, Guid userId, ItemDirection direction);

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="itemNew"></param>
				void Update(ItemNew itemNew);

				/// <summary>
				/// Insert
				/// </summary>
				/// <param name="itemNew"></param>
				/// <returns></returns>
				Guid Insert(ItemNew itemNew);

				/// <summary>
				/// The Guid here is given without its role. isRemoved selects between removed and
				/// current records, together with the timestamp bound.
				/// </summary>
				IList<ItemNew> LoadAll(Guid id, ItemType itemType, DateTime timestamp, bool isRemoved);

				/// <summary>
				/// Load all item news by user id, item id and item type, and timestamp.
				/// </summary>
				/// <param name="id"></param>
				/// <param name="itemId"></param>
				/// <param name="itemType"></param>
				/// <returns></returns>
				IList<ItemNew> LoadAll(Guid id, Guid itemId, ItemType itemType);
		}
}
