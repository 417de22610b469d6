// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>A kind of document.</summary>
    [Serializable]
    public class DocumentType : ObjectBase
    {
    }
}
