// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's MS Word template service.</summary>
    public interface IMSWordTemplateDB
    {
        MSWordTemplate Read(Guid id);

        MSWordTemplate ReadDefault(MSWordTemplateType templateType);

        IList<MSWordTemplate> ReadAll(MSWordTemplateType templateType);

        Guid Insert(MSWordTemplate template);

        void Update(MSWordTemplate template);

        void Delete(Guid id);
    }
}
