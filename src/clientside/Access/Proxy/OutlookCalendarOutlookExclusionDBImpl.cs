namespace PELDEBEX.Client.Access.Proxy
{
    using System;
    using System.Collections.Generic;
    using PELDEBEX.ServerCluster.Client;
    using PELDEBEX.ServerCluster.Outlook.SyncHeader;

    /// <summary>
    /// Adds queries scoped to one owner on top of Get, Save, Update and SaveOrUpdate, which come
    /// from ObjectDBImpl.
    /// </summary>
    public class OutlookCalendarOutlookExclusionDBImpl :
        ObjectDBImpl<ServerCluster.Client.IOutlookCalendarOutlookExclusionDB, OutlookCalendarOutlookExclusion>,
        IOutlookCalendarOutlookExclusionDB
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookCalendarOutlookExclusionDBImpl" /> class
        /// </summary>
        /// <param name="baseUrl">URL for the service.</param>
        public OutlookCalendarOutlookExclusionDBImpl(string baseUrl)
            : base(baseUrl)
        {
        }

        #endregion

        #region IOutlookCalendarOutlookExclusionDB Members

        /// <summary>
        /// Load all available OutlookCalendarOutlookExclusion metas for specified user.
        /// </summary>
        /// <param name="ownerId">The user ID.</param>
        /// <returns>List of OutlookCalendarOutlookExclusion metas when loaded successfully.</returns>
        public IList<OutlookCalendarOutlookExclusion> LoadAll(Guid ownerId)
        {
            // Returns only the entries owned by ownerId, without any large-result fallback.
            return this.Proxy.LoadAll(ownerId);
        }

        /// <summary>
        /// Get count of all available OutlookCalendarOutlookExclusion metas for specified user.
        /// </summary>
        /// <param name="ownerId">The user ID.</param>
        /// <returns>Count when successful.</returns>
        public int Count(Guid ownerId)
        {
            // The count is computed on the server, so no list is transferred.
            return this.Proxy.Count(ownerId);
        }

        /// <summary>
        /// Delete an OutlookCalendarOutlookExclusion.
        /// </summary>
        /// <param name="id">The OutlookCalendarOutlookExclusion ID.</param>
        public void Delete(Guid id)
        {
            // Deletion is a direct remote call with no client-side check.
            this.Proxy.Delete(id);
        }

        #endregion
    }
}
