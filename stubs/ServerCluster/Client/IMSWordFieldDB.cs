// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's MS Word field service.</summary>
    public interface IMSWordFieldDB
    {
        IList<MSWordField> LoadAll();

        Guid Insert(MSWordField msWordField);

        void Update(MSWordField msWordField);

        void Delete(Guid id);
    }
}
