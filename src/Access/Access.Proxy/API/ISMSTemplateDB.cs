/*
 * Lists all SMS message templates and deletes one by id, in addition to the generic object
 * contract.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ISMSTemplateDB : IObjectDB<MessageTemplate>
    {
        IList<MessageTemplate> LoadAll();  
   
        void Delete(Guid id);

    }
}
