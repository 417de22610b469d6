using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Metas change only through UpdateBag, and there is no IsUsed check.
		/// </summary>
		public interface IOpportunityMetaDB
		{
				/// <summary>
				/// LoadAll
				/// </summary>
				/// <returns></returns>
				IList<OpportunityMeta> LoadAll();

				/// <summary>
				/// Update opportunity metas
				/// </summary>
				/// <param name="opportunityMetas"></param>
				UpdateBag<OpportunityMeta> Update(UpdateBag<OpportunityMeta> opportunityMetas);
		}
}
