namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.MetaData;
    using PELDEBEX.ServerCluster.Object;

    /// <summary>
    /// Thin remoting wrapper for opportunity metas; each method is one remote call.
    /// </summary>
    public class OpportunityMetaDBImpl : IOpportunityMetaDB
    {
        #region fields

        /// <summary>
        /// Proxy connect to server side
        /// </summary>
        private readonly ServerCluster.Client.IOpportunityMetaDB proxy;

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OpportunityMetaDBImpl" /> class.
        /// Constructor only supply base url.
        /// </summary>
        /// <param name="baseUrl">Base url</param>
        public OpportunityMetaDBImpl(string baseUrl)
        {
            string url = baseUrl + "/OpportunityMetaDB.rem";
            // Only a proxy is built; the server is first contacted on a method call.
            this.proxy = (ServerCluster.Client.IOpportunityMetaDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IOpportunityMetaDB), url);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Load all opportunity metas
        /// </summary>
        /// <returns>List of Opportunity metas</returns>
        public IList<PELDEBEX.ServerCluster.MetaData.OpportunityMeta> LoadAll()
        {
            return this.proxy.LoadAll();
        }

        /// <summary>
        /// Update opportunity metas
        /// </summary>
        /// <param name="opportunityMetas">List of OpportunityMetas to be updated</param>
        /// <returns>Returns the updated list of opportunity metas</returns>
        public UpdateBag<OpportunityMeta> Update(UpdateBag<OpportunityMeta> opportunityMetas)
        {
            // The server's result is returned; the bag argument is not updated in place here.
            return this.proxy.Update(opportunityMetas);
        }

        #endregion
    }
}
