// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the stages of phone calls.</summary>
    public interface IPhoneStageDB
    {
        UpdateBag<PhoneStage> Update(UpdateBag<PhoneStage> updateBag);

        IList<PhoneStage> LoadAll();

        bool IsInUse(Guid stageId);
    }
}
