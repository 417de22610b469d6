using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>
    /// IsUsed lets a stage be checked before it is removed through Update.
    /// </summary>
    public interface IPhoneStageDB
    {
        /// <summary>
        /// Update
        /// </summary>
        /// <param name="phoneStages"></param>
        UpdateBag<PhoneStage> Update(UpdateBag<PhoneStage> phoneStages);

        /// <summary>
        /// Load all
        /// </summary>
        /// <returns></returns>
        IList<PhoneStage> LoadAll();

        /// <summary>
        /// Promise a stage is not used in any phone when removing it.
        /// </summary>
        /// <returns></returns>
        bool IsUsed(Guid id);
    }
}
