// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for document categories.</summary>
    public interface IDocumentCategoryDB
    {
        DocumentCategory Read(Guid id);

        IList<DocumentCategory> ReadAll();

        Guid Insert(DocumentCategory documentCategory);

        void Update(DocumentCategory documentCategory);

        void Delete(Guid id);

        Guid BeginSync();

        void Cancel(Guid requestId);

        AsyncRequestProgress GetProgress(Guid requestId);

        void EndRequest(Guid requestId);
    }
}
