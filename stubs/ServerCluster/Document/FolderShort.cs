// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Document
{
    /// <summary>A document folder as listed in a folder tree.</summary>
    [Serializable]
    public class FolderShort : ObjectBase
    {
    }
}
