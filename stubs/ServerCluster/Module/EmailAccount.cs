// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>An e-mail account (IMAP in, SMTP out).</summary>
    [Serializable]
    public class EmailAccount : AccountBase
    {
    }
}
