/*
 * Client-side access to message templates: LoadAll and Delete forward straight to the base class's
 * Proxy, and everything else comes from ObjectDBImpl.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public class SMSTemplateDBImpl : ObjectDBImpl<ServerCluster.Client.ISMSTemplateDB, MessageTemplate>, ISMSTemplateDB
    {
        public SMSTemplateDBImpl(string baseUrl)
            : base(baseUrl)
        {
        }

        #region ISMSTemplateDB Members

        public IList<MessageTemplate> LoadAll()
        {
            // No LargeQueryException fallback here, unlike the SMS and task loaders.
            return Proxy.LoadAll();
        }

        public void Delete(Guid id)
        {
            Proxy.Delete(id);
        }
        #endregion
    }
}
