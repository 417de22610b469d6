namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.CustomException;
    using PELDEBEX.ServerCluster.Module;
    using PELDEBEX.ServerCluster.Object;

    /// <summary>
    /// Opportunity proxy. Before a save or an update it uploads new attachment files, so the stored
    /// record refers to file ids on the server.
    /// </summary>
    public class OpportunityDBImpl : EntityDBImpl<ServerCluster.Client.IOpportunityDB, Opportunity, OpportunityListView>, IOpportunityDB
    {
        
        public OpportunityDBImpl(string baseUri)
            : base(baseUri)
        {
        }

        protected override string DefaultSortField
        {
            get { return "Name"; }
        }

        /// <summary>
        /// Saves an Opportunity.
        /// </summary>
        /// <param name="opportunity">The Opportunity to save.</param>
        /// <returns>An instance of a Opportunity class containing the updated data.</returns>
        /// <exception cref="BusinessRuleException">Server side input validation failed.</exception>
        /// <exception cref="DataAccessException">Server side data access exception occured.</exception>
        public override Opportunity Save(Opportunity opportunity)
        {
            // This is to avoid re-upload same file
            var entity = new Entity(EntityType.Contact, opportunity.OwnerId); 
            // Attachments that already have a BinaryFileId are skipped. New ones get their id
            // written back onto the same object, so if a later upload throws, a retry will not
            // upload the earlier files again.
            foreach (var attachment in opportunity.Attachments)
            {
                // The author is the opportunity owner as a Contact, not the logged-in user.
                var fileUploadArgs = new FileUploadArgs
                {
                    Filename = attachment.TempLoc,
                    AuthorEntity = entity
                };

                if (attachment.BinaryFileId != Guid.Empty)
                {
                    // The previous file name is being used.
                    continue;
                }

                // Attachment is new, need to upload
                attachment.BinaryFileId = BinaryFileTransfer.UploadFromClientToServer(fileUploadArgs);
            }

            // This runs only after every new attachment has an id; an upload failure aborts the
            // save.
            return base.Save(opportunity);
        }

        /// <summary>
        /// Update an Opportunity.
        /// </summary>
        /// <param name="opportunity">The Opportunity to update.</param>
        /// <returns>An instance of an Opportunity class containing the updated data.</returns>
        /// <exception cref="BusinessRuleException">Server side input validation failed.</exception>
        /// <exception cref="DataAccessException">Server side data access exception occured.</exception>
        public override Opportunity Update(Opportunity opportunity)
        {
            var entity = new Entity(EntityType.Contact, opportunity.OwnerId); 
            // Same upload pass as Save: existing files are skipped and ids are written back in
            // place.
            foreach (var attachment in opportunity.Attachments)
            {
                var fileUploadArgs = new FileUploadArgs
                {
                    Filename = attachment.TempLoc,
                    AuthorEntity = entity
                };

                // skip all the existing files.
                if (attachment.BinaryFileId != Guid.Empty)
                {
                    continue;
                }

                // the file is new, need to upload
                // if it is an attachment
                if (string.IsNullOrWhiteSpace(attachment.TempLoc))
                {
                    continue;
                }

                attachment.BinaryFileId = BinaryFileTransfer.UploadFromClientToServer(fileUploadArgs);
            }

            // The update is sent only after all uploads have succeeded.
            return base.Update(opportunity);
        }

        /// <summary>
        /// Gets all opportunity list view paged count.
        /// </summary>
        /// <param name="userId">The user ID.</param>
        /// <param name="expiryTimeSpan">The expiry time span.</param>
        /// <returns>Opportunity list view paged count.</returns>
        public IList<OpportunityListView> LoadAllListViews(Guid userId, TimeSpan expiryTimeSpan)
        {
            try
            {
                // Large results arrive as a LargeQueryException whose Message is used to fetch the
                // list through LargeQueryTransfer.
                return this.Proxy.LoadAllListViews(userId, expiryTimeSpan);
            }
            catch (LargeQueryException e)
            {
                return this.LargeQueryTransfer.GetList<OpportunityListView>(e.Message);
            }
        }

        /// <summary>
        /// Load the total sales among date range
        /// </summary>
        /// <returns>The total sales among date range</returns>
        public IDictionary<string, decimal> LoadTotalSales(Guid user, IList<DateRange> ranges)
        {
            return this.Proxy.LoadTotalSales(user, ranges);
        }

        /// <summary>
        /// Load the total opportunities by stage among date range
        /// </summary>
        /// <returns>The total opportunities among date range</returns>
        public IDictionary<string, decimal> LoadTotalOpportunitiesByStage(IList<Guid> users, DateRange range)
        {
            return this.Proxy.LoadTotalOpportunitiesByStage(users, range);
        }

        /// <summary>
        /// Load the total sales by type among date range
        /// </summary>
        /// <returns>The total sales by type among date range</returns>
        public IDictionary<string, decimal> LoadTotalSalesByType(IList<Guid> users, DateRange range)
        {
            return this.Proxy.LoadTotalSalesByType(users, range);
        }

        /// <summary>
        /// Load the total opportunities by type among date range
        /// </summary>
        /// <returns>The total opportunities by type among date range</returns>
        public IDictionary<string, decimal> LoadTotalOpportunitiesByType(IList<Guid> users, DateRange range)
        {
            return this.Proxy.LoadTotalOpportunitiesByType(users, range);
        }
       
        /// <summary>
        /// Dismiss popup reminders
        /// </summary>
        /// <param name="opportunityIds">List of Opportunities' ID whose popup reminders need to dismiss</param>
        public void DismissPopupReminders(IList<Guid> opportunityIds)
        {
            this.Proxy.DismissPopupReminders(opportunityIds);
        }

        /// <summary>
        /// Snooze the popup reminders inside opportunities
        /// </summary>
        /// <param name="opportunityIds">List of Opportunities' ID whose popup reminders need to snooze</param>
        /// <param name="snoozeDuration">The snooze interval duration</param>
        public void Snooze(IList<Guid> opportunityIds, TimeSpan snoozeDuration)
        {
            this.Proxy.Snooze(opportunityIds, snoozeDuration);
        }

        /// <summary>
        /// Load all contact ids related to list of opportunities (including opportunities themselves)
        /// </summary>
        /// <param name="opportunityIds">List of opportunities' ID</param>
        /// <returns>List of all contact IDs</returns>
        public IList<Guid> LoadAllRelatedContactIds(IList<Guid> opportunityIds)
        {
            return this.Proxy.LoadAllRelatedContactIds(opportunityIds);
        }
    }
}
