// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>A category that documents are filed under.</summary>
    [Serializable]
    public class DocumentCategory : ObjectBase
    {
    }
}
