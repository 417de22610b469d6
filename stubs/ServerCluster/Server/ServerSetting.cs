// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Server
{
    /// <summary>One setting of the server, found by its key.</summary>
    [Serializable]
    public class ServerSetting : ObjectBase
    {
        public const string ReminderTime = "ReminderTime";

        public string Key { get; set; }

        public string Value { get; set; }
    }
}
