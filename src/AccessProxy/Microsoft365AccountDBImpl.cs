/*
 * Client proxy for Microsoft 365 account operations over .NET Remoting. Every method except
 * GetAccountByEmailAddress takes a Microsoft365Token, the type returned by the auth proxy's
 * GetToken. Each call is forwarded unchanged with no caching. Test and the folder listings
 * therefore reach the server on every call, and server exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.BinaryFile.Delegate;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Sync.Microsoft365;
using database = PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
    public class Microsoft365AccountDBImpl : IMicrosoft365AccountDB
    {
        #region Constructors

        public Microsoft365AccountDBImpl(string baseUrl)
        {
            string remotingUrl = baseUrl + "ls/IMicrosoft365AccountDB";
            // The service path is appended to baseUrl directly.
            fDatabase = (database.IMicrosoft365AccountDB)Activator.GetObject(typeof(database.IMicrosoft365AccountDB), remotingUrl);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the server's TestResult for the given token.
        /// </summary>
        public TestResult Test(Microsoft365Token microsoft365Token)
        {
            return fDatabase.Test(microsoft365Token);
        }

        /// <summary>
        /// Looks up a stored account by address, without a token.
        /// </summary>
        public Microsoft365Account GetAccountByEmailAddress(string emailAddress)
        {
            return fDatabase.GetAccountByEmailAddress(emailAddress);
        }

        public Microsoft365User GetUser(Microsoft365Token microsoft365Token)
        {
            return fDatabase.GetUser(microsoft365Token);
        }

        /// <summary>
        /// Calendar and email folders are listed by separate calls, each needing the token.
        /// </summary>
        public IList<Microsoft365CalendarFolder> LoadAllCalendarFolders(Microsoft365Token microsoft365Token)
        {
            return fDatabase.LoadAllCalendarFolders(microsoft365Token);
        }

        public IList<Microsoft365EmailFolder> LoadAllEmailFolders(Microsoft365Token microsoft365Token)
        {
            return fDatabase.LoadAllEmailFolders(microsoft365Token);
        }

        #endregion

        #region Private Variables
        private readonly database.IMicrosoft365AccountDB fDatabase = null;
        #endregion
    }
}
