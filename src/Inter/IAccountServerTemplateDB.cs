/*
 * Contract that loads the stored email account templates as a single list.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy;

public interface IAccountServerTemplateDB
{
	IList<EmailAccountTemplate> LoadAll();
}
