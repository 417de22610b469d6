// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>What the SMS gateway answered to a send.</summary>
    [Serializable]
    public class SMSInfo
    {
    }
}
