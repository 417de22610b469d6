/*
 * Gives the client access to phone stages through a remoting proxy that the constructor builds on
 * its own. The proxy URL comes from a resource format string with baseUrl as its argument, not
 * from simple concatenation. Update, LoadAll and IsUsed forward straight to that proxy.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy;

internal class PhoneStageDBImpl : IPhoneStageDB
{
    private readonly PELDEBEX.ServerCluster.Client.IPhoneStageDB Proxy;

    public PhoneStageDBImpl(string baseUrl)
    {
        // baseUrl is inserted into the resource format string as argument {0}.
        var url = string.Format(StringResources.Get(12820), baseUrl);
        Proxy = (PELDEBEX.ServerCluster.Client.IPhoneStageDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IPhoneStageDB), url);
    }

    #region IPhoneStageDB Members

    public UpdateBag<PhoneStage> Update(UpdateBag<PhoneStage> updateBag)
    {
        // Sends the whole UpdateBag in one call and returns the bag the server sends back.
        return Proxy.Update(updateBag);
    }

    public IList<PhoneStage> LoadAll()
    {
        return Proxy.LoadAll();
    }

    public bool IsUsed(Guid stageId)
    {
        // The interface method IsUsed maps onto the server's IsInUse. The stage id is passed
        // through unchanged.
        return Proxy.IsInUse(stageId);
    }

    #endregion IPhoneStageDB Members
}
