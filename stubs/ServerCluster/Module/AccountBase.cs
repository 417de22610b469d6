// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>Any of a user's accounts (e-mail, Google, Microsoft 365, QuickBooks Online, WordPress).</summary>
    [Serializable]
    public abstract class AccountBase : ObjectBase
    {
    }
}
