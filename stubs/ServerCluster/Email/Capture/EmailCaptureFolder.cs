// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Email.Capture
{
    /// <summary>A mailbox folder that e-mail capture reads.</summary>
    [Serializable]
    public class EmailCaptureFolder : ObjectBase
    {
    }
}
