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
    public class OutlookCalendarExclusionDBImpl : ObjectDBImpl<ServerCluster.Client.IOutlookCalendarExclusionDB, OutlookCalendarExclusion>,
        IOutlookCalendarExclusionDB
    {
        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OutlookCalendarExclusionDBImpl" /> class
        /// </summary>
        /// <param name="baseUrl">URL for the service.</param>
        public OutlookCalendarExclusionDBImpl(string baseUrl)
            : base(baseUrl)
        {
        }

        #endregion

        #region IOutlookCalendarExclusionDB Members

        /// <summary>
        /// Load all available OutlookCalendarExclusion metas for specified user.
        /// </summary>
        /// <param name="ownerId">The user ID.</param>
        /// <returns>List of OutlookCalendarExclusion metas when loaded successfully.</returns>
        public IList<OutlookCalendarExclusion> LoadAll(Guid ownerId)
        {
            // Returns only the exclusions owned by ownerId.
            return this.Proxy.LoadAll(ownerId);
        }

        /// <summary>
        /// Get count of all available OutlookCalendarExclusion metas for specified user.
        /// </summary>
        /// <param name="ownerId">The user ID.</param>
        /// <returns>Count when successful.</returns>
        public int Count(Guid ownerId)
        {
            // The count is computed on the server, so no list is transferred.
            return this.Proxy.Count(ownerId);
        }

        /// <summary>
        /// Delete an OutlookCalendarExclusion.
        /// </summary>
        /// <param name="id">The OutlookCalendarExclusion ID.</param>
        public void Delete(Guid id)
        {
            // Deletion is a direct remote call with no client-side check.
            this.Proxy.Delete(id);
        }

        #endregion
    }
}
