/*
 * Plain remoting proxy for document types. Each method forwards its arguments unchanged to the
 * remote DocumentTypeDB object at baseUrl/DocumentTypeDB.rem and returns the server's result.
 */
using System;
using PELDEBEX.ServerCluster.Document;
using PELDEBEX.ServerCluster.Object;
namespace PELDEBEX.Client.Access.Proxy
{
    public class DocumentTypeDBImpl : IDocumentTypeDB
    {
        #region Fields
        private readonly ServerCluster.Client.IDocumentTypeDB _documentTypeDB;
        #endregion
        #region IDocumentTypeDB Members
        public DocumentTypeDBImpl(string baseUrl)
        {
            // String.Format produces the same shape as the other proxies: a baseUrl value B
            // becomes "B/DocumentTypeDB.rem".
            _documentTypeDB = (ServerCluster.Client.IDocumentTypeDB)Activator.GetObject(typeof(ServerCluster.Client.IDocumentTypeDB), String.Format("{0}/{1}", baseUrl, "DocumentTypeDB.rem"));
        }
        public DocumentType Read(Guid documentTypeId)
        {
            return _documentTypeDB.Read(documentTypeId);
        }
        public System.Collections.Generic.IList<DocumentType> ReadAll()
        {
            return _documentTypeDB.ReadAll();
        }
        /// <summary>
        /// The returned Guid is the id the server produced for the inserted type.
        /// </summary>
        public Guid Insert(DocumentType documentType)
        {
            return _documentTypeDB.Insert(documentType);
        }
        public void Update(DocumentType documentType)
        {
            _documentTypeDB.Update(documentType);
        }
        public void Delete(Guid documentTypeId)
        {
            _documentTypeDB.Delete(documentTypeId);
        }
        #endregion
    }
}
