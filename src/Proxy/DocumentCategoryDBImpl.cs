/*
 * Client-side proxy for document categories at the DocumentCategory endpoint. Read, ReadAll,
 * Insert, Update and Delete pass their calls straight through. Sync starts a server-side request
 * and gives its id to AsyncUtils, which runs it with the caller's progress and token. This object
 * is the IAsyncDB that AsyncUtils was built with, and its Cancel, GetProgress and EndRequest
 * forward the request id to the same endpoint.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.Utils.Common;
using System.Threading;

namespace PELDEBEX.Client.Access.Proxy
{
    public class DocumentCategoryDBImpl : IDocumentCategoryDB, IAsyncDB
    {
        private readonly IAsyncUtils _asyncUtils;
        private readonly ServerCluster.Client.IDocumentCategoryDB _adapter;
        private LargeQueryTransferImpl _largeQuery;

        public DocumentCategoryDBImpl(string baseUrl)
        {
            _asyncUtils = new AsyncUtils(this);
            _adapter = (ServerCluster.Client.IDocumentCategoryDB)Activator.GetObject(typeof(ServerCluster.Client.IDocumentCategoryDB), baseUrl + "DocumentCategory");
            _largeQuery = new LargeQueryTransferImpl(baseUrl);
        }

        #region IDocumentCategoryDB Members

        public DocumentCategory Read(Guid id)
        {
            return _adapter.Read(id);
        }

        public System.Collections.Generic.IList<DocumentCategory> ReadAll()
        {
            return _adapter.ReadAll();
        }

        public Guid Insert(DocumentCategory documentCategory)
        {
            return _adapter.Insert(documentCategory);
        }

        public void Update(DocumentCategory documentCategory)
        {
            _adapter.Update(documentCategory);
        }

        public void Delete(Guid id)
        {
            _adapter.Delete(id);
        }

        public void Sync(IProgress<AsyncRequestProgress> progress, CancellationToken token)
        {
            // BeginSync must run first, because its id is the one the IAsyncDB members below are
            // called with.
            var requestId = _adapter.BeginSync();
            // This overload takes no result delegate, because Sync returns nothing.
            _asyncUtils.RunRequest(requestId, progress, token);
        }

        #endregion

        #region IAsyncDB Members

        public void Cancel(Guid requestId)
        {
            // Passes cancellation on to the server for this request id, unlike the report proxies.
            _adapter.Cancel(requestId);
        }

        public AsyncRequestProgress GetProgress(Guid requestId)
        {
            return _adapter.GetProgress(requestId);
        }

        public void EndRequest(Guid requestId)
        {
            // Forwards the end of the request to the server with the same id that BeginSync
            // returned.
            _adapter.EndRequest(requestId);
        }

        #endregion
    }
}
