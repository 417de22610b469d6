/*
 * Contract for email accounts. It finds one by address, lists an account's IMAP folders, and tests
 * incoming settings against a folder and outgoing settings, each test returning a TestResult.
 */
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Utils.Mail;

namespace PELDEBEX.Client.Access.Proxy;

public interface IEmailAccountDB
{
	EmailAccount FindByEmailAddress(string emailAddress);

	IList<ImapMailFolder> LoadAllImapMailFolders(EmailAccount emailAccount);

	TestResult TestIncoming(EmailAccount emailAccount, ImapFolder imapFolder);

	TestResult TestOutgoing(EmailAccount emailAccount);
}
