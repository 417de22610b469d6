/*
 * Contract for comments. It reads one by id through GetComment or GetCommentFile, saves HTML with
 * an author entity and returns its id, lists an entity's comments, and supports upload progress
 * and cancellation.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy;

public interface ICommentDB
{
	string GetComment(Guid id);

	string GetCommentFile(Guid id);

	Guid SetComment(string htmlBody, Entity authorEntity);

	IList<Comment> GetComment(Entity entity);

	event EventHandler<FileTransferEventArgs> OnProgress;

	void CancelFileUpload();
}
