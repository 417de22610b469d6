using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Read returns the Long form without its file. Update takes the short form, and
		/// UpdateWithFile is the call that sends the file with the Long form.
		/// </summary>
		public interface IMSWordTemplateDB
		{ 
				/// <summary>
				/// Read a template without file
				/// </summary>
				/// <param name="id"></param>
				/// <returns></returns>
				MSWordTemplateLong Read(Guid id);

				/// <summary>
				/// Read a default template
				/// </summary>
				/// <param name="templateType"></param>
				/// <returns></returns>
				MSWordTemplateLong ReadDefault(MSWordTemplateType templateType);

				/// <summary>
				/// Read all templates
				/// </summary>
				/// <param name="templateType"></param>
				/// <returns></returns>
				IList<MSWordTemplate> ReadAll(MSWordTemplateType templateType);


				/// <summary>
				/// Insert
				/// </summary>
				/// <param name="template"></param>
				/// <returns></returns>
				Guid Insert(MSWordTemplateLong template);

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="template"></param>
				void Update(MSWordTemplate template);

				/// <summary>
				/// Update
				/// </summary>
				/// <param name="templateLong"></param>
				void UpdateWithFile(MSWordTemplateLong templateLong);

				/// <summary>
				/// Delete a template
				/// </summary>
				/// <param name="id"></param>
				void Delete(Guid id);
		}
}
