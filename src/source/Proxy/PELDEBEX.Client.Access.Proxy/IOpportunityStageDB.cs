using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// IsUsed lets a stage be checked before it is removed through Update.
    /// </summary>
    public interface IOpportunityStageDB
    {
        /// <summary>
        /// Update
        /// </summary>
        /// <param name="opportunityStages"></param>
        UpdateBag<OpportunityStage> Update(UpdateBag<OpportunityStage> opportunityStages);

        /// <summary>
        /// Load all
        /// </summary>
        /// <returns></returns>
        IList<OpportunityStage> LoadAll();

        /// <summary>
        /// Promise a stage is not used in any opportunity
        /// </summary>
        /// <returns></returns>
        bool IsUsed(Guid id);
    }
}
