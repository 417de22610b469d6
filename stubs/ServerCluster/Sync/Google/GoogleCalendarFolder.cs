// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Sync.Google
{
    /// <summary>A calendar of a Google account.</summary>
    [Serializable]
    public class GoogleCalendarFolder
    {
    }
}
