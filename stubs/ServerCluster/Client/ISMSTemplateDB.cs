// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the templates of SMS texts.</summary>
    public interface ISMSTemplateDB : IObjectDB<MessageTemplate>
    {
        IList<MessageTemplate> LoadAll();

        void Delete(Guid id);
    }
}
