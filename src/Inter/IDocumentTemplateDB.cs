/*
 * Contract that reads and deletes document templates by id plus file extension, with upload
 * progress and cancellation.
 */
using System;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Document;

namespace PELDEBEX.Client.Access.Proxy;

public interface IDocumentTemplateDB
{
	DocumentTemplateLong Read(Guid id, string ext);

	void Delete(Guid id, string ext);

	event EventHandler<FileTransferEventArgs> OnProgress;

	void CancelFileUpload();
}
