// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Server
{
    /// <summary>The configuration of one of the client's forms.</summary>
    [Serializable]
    public class FormConfig
    {
    }
}
