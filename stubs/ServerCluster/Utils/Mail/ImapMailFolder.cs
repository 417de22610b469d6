// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.Utils.Mail
{
    /// <summary>A mail folder as an IMAP server lists it.</summary>
    [Serializable]
    public class ImapMailFolder
    {
    }
}
