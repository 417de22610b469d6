// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for a user's accounts of every kind.</summary>
    public interface IAccountDB
    {
        IList<AccountBase> LoadAll(Guid userId, bool isIncludeDisabled);

        UpdateBag<AccountBase> Update(UpdateBag<AccountBase> accounts);

        AccountBase Update(AccountBase account);

        bool HasAccount<TAccount>() where TAccount : AccountBase;
    }
}
