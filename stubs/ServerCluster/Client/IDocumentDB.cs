// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's document service.</summary>
    public interface IDocumentDB
    {
        Document.Document Load(Guid documentId);

        DocumentLong Read(Guid userId, Guid documentId, Guid versionId);

        DocumentLong Insert(Guid userId, DocumentLong documentLong, VersionRequest versionRequest);

        void Link(Guid userId, DocumentLong documentLong);

        Document.Document CheckOut(Guid userId, Document.Document document, Guid versionId);

        Guid CheckIn(Guid userId, VersionRequest versionRequest);

        void UndoCheckOut(Guid userId, Guid documentId);

        void Update(Guid userId, Document.Document document);

        void Rename(Guid userId, Guid documentId, string newName);

        void Delete(Guid userId, Guid documentId, Guid folderId);

        void Move(Guid userId, Guid documentId, Guid srcFolderId, Guid dstFolderId);

        void MoveSpecial(Guid userId, DocumentLong documentLong, Object.Entity entityOwner, FolderShort sourceFolder);

        DocumentLong MoveSpecial(Guid userId, DocumentLong documentLong, ItemRelation oldRelation, VersionRequest versionRequest);

        bool Contains(ItemRelation itemRelation);

        IList<DocumentLong> LoadAllCheckedOut(Guid userId);
    }
}
