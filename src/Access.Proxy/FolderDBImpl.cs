/*
 * Client-side proxy for folders and their documents on a remote service. Unlike the other proxies
 * here, the endpoint path "/FolderDBSharing" is fixed in code and not read from configuration.
 * Only the two document-listing methods fall back to the large-query transfer; folder reads and
 * edits call the proxy directly.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class FolderDBImpl : IFolderDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IFolderDB _proxy;
        private readonly LargeQueryTransferImpl _largeQueryTransfer;

        public FolderDBImpl(string baseUrl)
        {
            _proxy = (PELDEBEX.ServerCluster.Client.IFolderDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IFolderDB), baseUrl + "/FolderDBSharing");
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }


        public IList<Folder> ReadAll(Entity entity)
        {
            return _proxy.ReadAll(entity);
        }

        public FolderShort FolderRoot(Entity entity)
        {
            return _proxy.FolderRoot(entity);
        }
        public IList<FolderShort> FoldersFromParentId(Guid id)
        {
            return _proxy.FoldersFromParentId(id);
        }

        /// <summary>
        /// The public method name differs from the remote method it calls, DocumentsFromEntity. An
        /// oversized result is rebuilt with GetList.
        /// </summary>
        public IList<DocumentMid> DocumentItemsFromEntity(Entity entity)
        {
            try
            {
                return _proxy.DocumentsFromEntity(entity);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetList<DocumentMid>(lqe.Message);
            }
        }
        /// <summary>
        /// Calls the remote DocumentsFromFolderId and uses the same GetList fallback for oversized
        /// results.
        /// </summary>
        public IList<PELDEBEX.ServerCluster.Document.Document> DocumentItemsFromFolderId(Guid id)
        {
            try
            {
                return _proxy.DocumentsFromFolderId(id);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetList<PELDEBEX.ServerCluster.Document.Document>(lqe.Message);
            }
        }
        public Guid Insert(Folder folder, Entity entity)
        {
            return _proxy.Insert(folder, entity);
        }
        public void Rename(Guid id, string newName)
        {
            _proxy.Rename(id, newName);
        }
        /// <summary>
        /// Arguments are passed in this order: the folder being moved, then its new parent id.
        /// </summary>
        public void Move(Guid folderId, Guid parentId)
        {
            _proxy.Move(folderId, parentId);
        }
        public void Delete(Guid id, Entity entity)
        {
            _proxy.Delete(id, entity);
        }
    }
}
