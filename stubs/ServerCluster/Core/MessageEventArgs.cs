// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Core
{
    /// <summary>A message sent to clients.</summary>
    [Serializable]
    public class MessageEventArgs : EventArgs
    {
    }
}
