using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// IsUsed lets a type be checked before it is removed through Update.
    /// </summary>
    public interface IOpportunityTypeDB
    {
        /// <summary>
        /// Load all
        /// </summary>
        /// <returns></returns>
        IList<OpportunityType> LoadAll();


        /// <summary>
        /// Update
        /// </summary>
        /// <param name="opportunityTypes"></param>
        UpdateBag<OpportunityType> Update(UpdateBag<OpportunityType> opportunityTypes);

        /// <summary>
        /// Promise a type is not used in any opportunity when removing it.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        bool IsUsed(Guid id);
    }
}
