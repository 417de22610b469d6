/*
 * Direct .NET Remoting proxy for Word field definitions: LoadAll, Insert, Update and Delete each
 * call the remote service once and return its result unchanged. There is no large-query fallback,
 * so LoadAll depends on the server returning the whole list inline.
 */
using System;
using System.Collections.Generic;
using database = PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public class MSWordFieldDBImpl : IMSWordFieldDB
    {
        #region Constructors

        public MSWordFieldDBImpl(string baseUrl)
        {
            var remotingUrl = baseUrl + "ls/IMSWordFieldDB";
            // Building the proxy makes no network call; failures show up on the first method call.
            fDatabase = (database.IMSWordFieldDB)Activator.GetObject(typeof(database.IMSWordFieldDB), remotingUrl);
        }

        #endregion

        #region Public Methods

        public IList<MSWordField> LoadAll()
        {
            return fDatabase.LoadAll();
        }

        /// <summary>
        /// Returns the server-assigned id.
        /// </summary>
        public Guid Insert(MSWordField msWordField)
        {
            return fDatabase.Insert(msWordField);
        }

        public void Update(MSWordField msWordField)
        {
            fDatabase.Update(msWordField);
        }

        /// <summary>
        /// Deletes by id only; no entity is sent.
        /// </summary>
        public void Delete(Guid id)
        {
            fDatabase.Delete(id);
        }

        #endregion

        #region Private Variables

        private readonly database.IMSWordFieldDB fDatabase;
        #endregion
    }
}
