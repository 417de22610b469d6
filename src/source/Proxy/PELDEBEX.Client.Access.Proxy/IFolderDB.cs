/*
 * Declares folder and document storage keyed by an entity or folder id: reading the folder tree
 * and its documents, and creating, renaming, moving and deleting folders.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
		public interface IFolderDB
		{
				IList<Folder> ReadAll(Entity entity);

                FolderShort FolderRoot(Entity entity);

                IList<FolderShort> FoldersFromParentId(Guid id);

                IList<DocumentMid> DocumentItemsFromEntity(Entity entity);

                IList<Document> DocumentItemsFromFolderId(Guid id);

                Guid Insert(Folder folder, Entity entity);

				void Rename(Guid id, string newName);

				/// <summary>
				/// Puts the folder under the folder whose id is parentId.
				/// </summary>
				void Move(Guid folderId, Guid parentId);

				void Delete(Guid id, Entity entity);
		}
}
