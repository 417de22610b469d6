// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>An SMS to send: its text and its receivers.</summary>
    [Serializable]
    public class SMSSendDetailArgs
    {
    }
}
