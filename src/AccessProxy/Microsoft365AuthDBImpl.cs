/*
 * Client proxy for the Microsoft 365 sign-in flow over .NET Remoting. GetAuthenticationUrl gets a
 * URL built for the given state string. GetToken then trades the access code that sign-in produces
 * for a Microsoft365Token, which the account proxy's methods take.
 */
using System;
using PELDEBEX.ServerCluster.Module;
using database = PELDEBEX.ServerCluster.Client;

namespace PELDEBEX.Client.Access.Proxy
{
    public class Microsoft365AuthDBImpl : IMicrosoft365AuthDB
    {
        #region Constructors

        public Microsoft365AuthDBImpl(string baseUrl)
        {
            var remotingUrl = baseUrl + "ls/IMicrosoft365AuthDB";
            _fDatabase = (database.IMicrosoft365AuthDB)Activator.GetObject(typeof(database.IMicrosoft365AuthDB), remotingUrl);
        }

        #endregion

        #region Public Methods

        public string GetAuthenticationUrl(string state)
        {
            // The state string is passed unchanged to the server.
            return _fDatabase.GetAuthenticationUrl(state);
        }

        public Microsoft365Token GetToken(string accessCode)
        {
            // Call after sign-in, with the code obtained from the authentication URL flow.
            return _fDatabase.GetToken(accessCode);
        }

        #endregion

        #region Private Variables
        private readonly database.IMicrosoft365AuthDB _fDatabase = null;
        #endregion
    }
}
