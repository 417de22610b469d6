/*
 * Contract for account storage: it loads accounts for one user or for all users, saves one account
 * or an UpdateBag batch, and checks whether an account of a given AccountBase subtype exists. Both
 * loads leave out disabled accounts by default.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy;

public interface IAccountDB
{
	IList<AccountBase> LoadAll(Guid userId, bool isIncludeDisabled = false);

	IList<AccountBase> LoadAll(bool isIncludeDisabled = false);

	UpdateBag<AccountBase> Update(UpdateBag<AccountBase> accounts);

	AccountBase Update(AccountBase account);

	bool HasAccount<TAccount>() where TAccount : AccountBase;
}
