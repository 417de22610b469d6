/*
 * Remoting proxy for e-mail account templates at the remote EmailAccountTemplateDB object. It adds
 * a usage check to the load and batch update calls and returns every server result as is.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;
namespace PELDEBEX.Client.Access.Proxy
{
    public class EmailAccountTemplateDBImpl : IEmailAccountTemplateDB
    {
        #region Fields
        private readonly ServerCluster.Client.IEmailAccountTemplateDB _emailAccountTemplateDB;
        #endregion
        #region IEmailAccountTemplateDB Members
        public EmailAccountTemplateDBImpl(string baseUrl)
        {
            String rUri = baseUrl + "/EmailAccountTemplateDB.rem";
            _emailAccountTemplateDB = (ServerCluster.Client.IEmailAccountTemplateDB)Activator.GetObject(typeof(ServerCluster.Client.IEmailAccountTemplateDB), rUri);
        }
        public IList<EmailAccountTemplate> LoadAll()
        {
            return _emailAccountTemplateDB.LoadAll();
        }
        /// <summary>
        /// The batch is applied on the server, and the bag it returns is handed straight back to
        /// the caller.
        /// </summary>
        public UpdateBag<EmailAccountTemplate> Update(UpdateBag<EmailAccountTemplate> emailAccountTemplates)
        {
            return _emailAccountTemplateDB.Update(emailAccountTemplates);
        }
        /// <summary>
        /// Asks the server whether any account still refers to the template id, for example before
        /// it is removed.
        /// </summary>
        public Boolean IsUsed(Guid id)
        {
            return _emailAccountTemplateDB.IsUsed(id);
        }
        #endregion
    }
}
