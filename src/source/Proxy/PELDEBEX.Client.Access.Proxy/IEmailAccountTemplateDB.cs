using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Has the same LoadAll and Update pair as IEmailAccountServerTemplateDB. It adds IsUsed,
		/// so a template can be checked before an Update removes it.
		/// </summary>
		public interface IEmailAccountTemplateDB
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

				/// <summary>
				/// Promise a email account server template is not used in any email account when remove it.
				/// </summary>
				/// <returns></returns>
				bool IsUsed(Guid id);
		}
}
