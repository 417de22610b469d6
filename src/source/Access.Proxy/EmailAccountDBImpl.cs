/*
 * Remoting proxy for e-mail accounts. It forwards lookups, connection tests and IMAP folder
 * listing to the remote EmailAccountDB object without changing anything itself.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.Utils.Mail;
namespace PELDEBEX.Client.Access.Proxy
{
    public class EmailAccountDBImpl : IEmailAccountDB
    {
        #region Fields
        private readonly ServerCluster.Client.IEmailAccountDB _emailAccountDB;
        #endregion
        #region IEmailAccountDB Members
        public EmailAccountDBImpl(string baseUrl)
        {
            // The remote URI is the base URL plus "/EmailAccountDB.rem"; the object is first
            // contacted when a method is invoked.
            String rUri = baseUrl + "/EmailAccountDB.rem";
            _emailAccountDB = (ServerCluster.Client.IEmailAccountDB)Activator.GetObject(typeof(ServerCluster.Client.IEmailAccountDB), rUri);
        }
        public EmailAccount FindByEmailAddress(string emailAddress)
        {
            return _emailAccountDB.FindByEmailAddress(emailAddress);
        }
        /// <summary>
        /// The incoming-server test runs on the server against the given folder and returns the
        /// server's TestResult.
        /// </summary>
        public TestResult TestIncoming(EmailAccount emailAccount, ImapFolder folder)
        {
            return _emailAccountDB.TestIncoming(emailAccount, folder);
        }
        public TestResult TestOutgoing(EmailAccount emailAccount)
        {
            return _emailAccountDB.TestOutgoing(emailAccount);
        }
        /// <summary>
        /// Folder discovery runs on the server side using the given account's settings.
        /// </summary>
        public IList<ImapMailFolder> LoadAllImapMailFolders(EmailAccount emailAccount)
        {
            return _emailAccountDB.LoadAllImapMailFolders(emailAccount);
        }
        #endregion
    }
}
