/*
 * Contract for forcing or cancelling one account's sync, and for reading its progress entries from
 * a given start id; the call returns an id together with the list.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy;

public interface IAccountSyncDB
{
	void ForceSync(Guid accountId);

	void Cancel(Guid accountId);

	(long startId, IList<AsyncRequestProgress> progressList) GetProgressList(Guid accountId, long startId);
}
