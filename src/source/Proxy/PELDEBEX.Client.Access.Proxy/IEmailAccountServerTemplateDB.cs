using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Exposes the same LoadAll and Update pair as IEmailAccountTemplateDB, but it has no
		/// IsUsed check.
		/// </summary>
		public interface IEmailAccountServerTemplateDB
		{
				/// <summary>
				/// Load all email account server templates
				/// </summary>
				/// <returns></returns>
				IList<EmailAccountTemplate> LoadAll();

				/// <summary>
				/// Update email account server template
				/// </summary>
				/// <param name="emailAccountTemplates"></param>
				/// <returns></returns>
				UpdateBag<EmailAccountTemplate> Update(UpdateBag<EmailAccountTemplate> emailAccountTemplates);
		}
}
