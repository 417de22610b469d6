// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>An item that is created by itself when a project is created.</summary>
    [Serializable]
    public class ProjectAutoItem : ObjectBase
    {
    }
}
