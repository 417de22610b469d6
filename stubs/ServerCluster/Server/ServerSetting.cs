// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Server
{
    /// <summary>One setting of the server, found by its key.</summary>
    [Serializable]
    public class ServerSetting
    {
        public const string ReminderTime = "ReminderTime";

        public string Value { get; set; }
    }
}
