// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.Utils.Mail
{
    /// <summary>An IMAP folder of an e-mail account.</summary>
    [Serializable]
    public class ImapFolder
    {
    }
}
