// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>The server's SMS setting.</summary>
    [Serializable]
    public class SMSSetting
    {
        public bool AllowSendSMSToAllPhoneNumbers { get; set; }
    }
}
