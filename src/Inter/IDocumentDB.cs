/*
 * Contract for documents. It loads and reads them per user, inserts with upload arguments and a
 * comment id, and links, copies, renames, deletes from a folder, moves between folders, and
 * updates from a local path. Transfers report progress and can be cancelled. Check-out, check-in
 * with a version request, and undo make up a versioning cycle, and LoadAllCheckedOut lists a
 * user's checked-out documents.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Access.Proxy;

public interface IDocumentDB
{
	Document Load(Guid documentId);

	DocumentLong Read(Guid userId, Guid documentId);

	DocumentLong Insert(DocumentLong documentLong, FileUploadArgs fileUploadArgs, Guid commentId);

	void Link(DocumentLong documentLong);

	DocumentLong Copy(DocumentLong documentLong, Guid commentId);

	Document CheckOut(Document document);

	void Rename(Guid userId, Guid documentId, string newName);

	void Delete(Guid userId, Guid documentId, Guid folderId);

	void Move(Guid userId, Guid documentId, Guid srcFolderId, Guid dstFolderId);

	/// <summary>
	/// CheckIn returns a Guid for the version request; UndoCheckOut takes only the user and
	/// document ids.
	/// </summary>
	Guid CheckIn(Guid userId, VersionRequest versionRequest);

	void UndoCheckOut(Guid userId, Guid documentId);

	void Update(Guid userId, Document document, string localPath);

	event EventHandler<FileTransferEventArgs> OnProgress;

	void CancelFileTransfer();

	/// <summary>
	/// The two MoveSpecial overloads differ in what they take and return. One takes an owner entity
	/// and a source folder and returns nothing. The other takes the old relation, upload arguments
	/// and a comment id and returns a DocumentLong.
	/// </summary>
	void MoveSpecial(DocumentLong documentLong, Entity entityOwner, FolderShort sourceFolder);

	DocumentLong MoveSpecial(DocumentLong documentLong, ItemRelation oldRelation, FileUploadArgs fileUploadArgs, Guid commentId);

	bool Contains(ItemRelation itemRelation);

	IList<DocumentLong> LoadAllCheckedOut(Guid userId);
}
