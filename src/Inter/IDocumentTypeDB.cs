/*
 * Create, read, update and delete contract for document types keyed by Guid, with Insert returning
 * the new id.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Document;

namespace PELDEBEX.Client.Access.Proxy;

public interface IDocumentTypeDB
{
	DocumentType Read(Guid documentTypeId);

	IList<DocumentType> ReadAll();

	Guid Insert(DocumentType documentType);

	void Update(DocumentType documentType);

	void Delete(Guid documentTypeId);
}
