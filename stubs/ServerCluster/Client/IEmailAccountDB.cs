// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Utils.Mail;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for e-mail accounts: look-up, connection tests and IMAP folders.</summary>
    public interface IEmailAccountDB
    {
        EmailAccount FindByEmailAddress(string emailAddress);

        TestResult TestIncoming(EmailAccount emailAccount, ImapFolder folder);

        TestResult TestOutgoing(EmailAccount emailAccount);

        IList<ImapMailFolder> LoadAllImapMailFolders(EmailAccount emailAccount);
    }
}
