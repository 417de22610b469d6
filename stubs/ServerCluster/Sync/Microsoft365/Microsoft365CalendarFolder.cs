// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Sync.Microsoft365
{
    /// <summary>A calendar of a Microsoft 365 account.</summary>
    [Serializable]
    public class Microsoft365CalendarFolder
    {
    }
}
