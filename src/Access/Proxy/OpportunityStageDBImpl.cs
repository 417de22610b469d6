namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.ServerCluster.Module;
    using PELDEBEX.ServerCluster.Object;

    /// <summary>
    /// Network proxy
    /// </summary>
    internal class OpportunityStageDBImpl : IOpportunityStageDB
    {
        #region fields
        
        /// <summary>
        /// Proxy connect to server side
        /// </summary>
        private readonly ServerCluster.Client.IOpportunityStageDB proxy;

        /// <summary>
        /// Property to pass on the large query results
        /// </summary>
        private readonly LargeQueryTransferImpl largeQueryTransfer;
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OpportunityStageDBImpl" /> class.
        /// Constructor only supply base url.
        /// </summary>
        /// <param name="baseUrl">Base url</param>
        public OpportunityStageDBImpl(string baseUrl)
        {
            // The path begins with a slash and is joined to baseUrl as is, so baseUrl is expected
            // without a trailing slash.
            var url = string.Format("{0}{1}", baseUrl, "/OpportunityStageDB.rem");
            // Activator.GetObject only builds a remoting proxy and does not contact the server, so
            // a bad URL or an unreachable host shows up on the first method call, not here.
            this.proxy = (ServerCluster.Client.IOpportunityStageDB)Activator.GetObject(typeof(ServerCluster.Client.IOpportunityStageDB), url);
            this.largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion
        #region public methods

        /// <summary>
        /// Update and sort the OpportunityStages
        /// </summary>
        /// <param name="opportunityStages">OpportunityStages to be updated</param>
        /// <returns>OpportunityStage with soring order updated</returns>
        public UpdateBag<OpportunityStage> Update(UpdateBag<OpportunityStage> opportunityStages)
        {
            return this.proxy.Update(opportunityStages);
        }

        /// <summary>
        /// Get all OpportunityStages from repository
        /// </summary>
        /// <returns>List of OpportunityStages</returns>
        public IList<OpportunityStage> LoadAll()
        {
            // Each call is a full round trip to the server; nothing is cached on the client.
            return this.proxy.LoadAll();
        }

        /// <summary>
        /// Check if the OpportunityStage is being used.
        /// </summary>
        /// <param name="id">OpportunityStage to be validated.</param>
        /// <returns>True when the OpportunityStage is being used, False otherwise.</returns>
        public bool IsUsed(Guid id)
        {
            // The client method IsUsed maps to the server method named IsInUse.
            return this.proxy.IsInUse(id);
        }

        #endregion
    }
}
