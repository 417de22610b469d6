// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Document;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's document folder service.</summary>
    public interface IFolderDB
    {
        IList<Folder> ReadAll(Object.Entity entity);

        FolderShort FolderRoot(Object.Entity entity);

        IList<FolderShort> FoldersFromParentId(Guid id);

        IList<DocumentMid> DocumentsFromEntity(Object.Entity entity);

        IList<Document.Document> DocumentsFromFolderId(Guid id);

        Guid Insert(Folder folder, Object.Entity entity);

        void Rename(Guid id, string newName);

        void Move(Guid folderId, Guid parentId);

        void Delete(Guid id, Object.Entity entity);
    }
}
