using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Fields are written one at a time, and Insert returns the new id.
		/// </summary>
		public interface IMSWordFieldDB
		{
				/// <summary>
				/// LoadAll
				/// </summary>
				/// <returns></returns>
				IList<MSWordField> LoadAll();

				/// <summary>
				/// Insert
				/// </summary>
				/// <param name="msWordField"></param>
				/// <returns></returns>
				Guid Insert(MSWordField msWordField);

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="msWordField"></param>
				void Update(MSWordField msWordField);

				/// <summary>
				/// Delete
				/// </summary>
				/// <param name="id"></param>
				void Delete(Guid id);
		}
}
