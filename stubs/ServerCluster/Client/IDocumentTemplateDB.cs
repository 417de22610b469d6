// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Document;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's document template service: one template per file extension.</summary>
    public interface IDocumentTemplateDB
    {
        DocumentTemplateLong Read(string ext);

        void Delete(string ext);
    }
}
