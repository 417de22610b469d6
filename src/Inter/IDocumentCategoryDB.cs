/*
 * Contract for document categories: create, read, update and delete keyed by Guid, with Insert
 * returning the new id. Its Sync call requires progress and cancellation arguments, unlike the
 * optional ones in the report contracts.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy;

public interface IDocumentCategoryDB : IAsyncDB
{
	DocumentCategory Read(Guid id);

	IList<DocumentCategory> ReadAll();

	Guid Insert(DocumentCategory documentCategory);

	void Update(DocumentCategory documentCategory);

	void Delete(Guid id);

	void Sync(IProgress<AsyncRequestProgress> progress, CancellationToken token);
}
