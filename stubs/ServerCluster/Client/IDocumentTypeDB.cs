// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Document;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's document type service.</summary>
    public interface IDocumentTypeDB
    {
        DocumentType Read(Guid documentTypeId);

        IList<DocumentType> ReadAll();

        Guid Insert(DocumentType documentType);

        void Update(DocumentType documentType);

        void Delete(Guid documentTypeId);
    }
}
