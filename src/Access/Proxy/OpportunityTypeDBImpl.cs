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
    internal class OpportunityTypeDBImpl : IOpportunityTypeDB
    {
        #region fields

        /// <summary>
        /// Proxy connect to server side
        /// </summary>
        private readonly ServerCluster.Client.IOpportunityTypeDB proxy;

        /// <summary>
        /// Property to pass on the large query results
        /// </summary>
        private readonly LargeQueryTransferImpl largeQueryTransfer;
        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OpportunityTypeDBImpl" /> class.
        /// Constructor only supply base url.
        /// </summary>
        /// <param name="baseUrl">Base url</param>
        public OpportunityTypeDBImpl(string baseUrl)
        {
            // The path begins with a slash and is joined to baseUrl as is, so baseUrl is expected
            // without a trailing slash.
            var url = string.Format("{0}{1}", baseUrl, "/OpportunityTypeDB.rem");
            // Only a remoting proxy is built here; connection errors surface on the first call.
            this.proxy = (ServerCluster.Client.IOpportunityTypeDB)Activator.GetObject(typeof(ServerCluster.Client.IOpportunityTypeDB), url);

            this.largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Update and sort the OpportunityTypes
        /// </summary>
        /// <param name="opportunityTypes">OpportunityTypes to be updated</param>
        /// <returns>OpportunityType with soring order updated</returns>
        public UpdateBag<OpportunityType> Update(UpdateBag<OpportunityType> opportunityTypes)
        {
            return this.proxy.Update(opportunityTypes);
        }

        /// <summary>
        /// Get all OpportunityTypes from repository
        /// </summary>
        /// <returns>List of OpportunityTypes</returns>
        IList<OpportunityType> PELDEBEX.Client.Access.Proxy.IOpportunityTypeDB.LoadAll()
        {
            // This is an explicit interface implementation, so it can be reached only through an
            // IOpportunityTypeDB reference, not through the class type.
            try
            {
                return this.proxy.LoadAll();
            }
            catch (LargeQueryException exception)
            {
                // When the server refuses to send the list in one reply it throws
                // LargeQueryException, and its Message is handed to largeQueryTransfer, which
                // fetches the list separately.
                return this.largeQueryTransfer.GetList<OpportunityType>(exception.Message);
            }
        }

        /// <summary>
        /// Check if the OpportunityType is being used.
        /// </summary>
        /// <param name="id">OpportunityType to be validated.</param>
        /// <returns>True when the OpportunityType is being used, False otherwise.</returns>
        public bool IsUsed(Guid id)
        {
            return this.proxy.IsUsed(id);
        }

        #endregion
    }
}
