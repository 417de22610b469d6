// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the opportunities' custom fields.</summary>
    public interface IOpportunityMetaDB
    {
        IList<OpportunityMeta> LoadAll();

        UpdateBag<OpportunityMeta> Update(UpdateBag<OpportunityMeta> opportunityMetas);
    }
}
