// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email
{
    /// <summary>What the e-mail sync keeps of one e-mail.</summary>
    [Serializable]
    public class EmailSyncHeader : ObjectBase
    {
    }
}
