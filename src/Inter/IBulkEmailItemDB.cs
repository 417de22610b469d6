/*
 * Read-only contract for bulk emails. It loads them by category (optionally recursive), through a
 * call that takes no arguments, or all at once, and lists the sends for one id. It also counts
 * messages and gives status summaries as string-to-number maps, either overall or for one id.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Email;

namespace PELDEBEX.Client.Access.Proxy;

public interface IBulkEmailItemDB
{
	IList<BulkEmailLong> LoadAllByCategoryId(Guid id, bool recursive);

	IList<BulkEmailLong> LoadAllByUserId();

	IList<BulkEmailSent> LoadAllBulkEmailSent(Guid id);

	IList<BulkEmail> LoadAll();

	int GetBulkEmailMessageCount(Guid id);

	IDictionary<string, double> GetBulkEmailStatusSummary();

	IDictionary<string, double> GetBulkEmailStatusSummary(Guid id);

	BulkEmailLong Read(Guid id);
}
