using System.Collections.Generic;
using PELDEBEX.ServerCluster.Server;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Read-only: there is no call here that writes form configs.
		/// </summary>
		public interface IFormConfigDB
		{
				/// <summary>
				/// Load all
				/// </summary>
				/// <returns></returns>
				IList<FormConfig> LoadAll();
		}
}
