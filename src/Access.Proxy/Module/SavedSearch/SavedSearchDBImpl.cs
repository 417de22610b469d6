/*
 * Saved-search store that takes all its behaviour from EntityDBImpl over the saved-search service
 * at baseUri, adding only the name as default sort field.
 */
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class SavedSearchDBImpl : EntityDBImpl<ServerCluster.Client.ISavedSearchDB, SavedSearch, SavedSearchListView>, ISavedSearchDB
    {
        public SavedSearchDBImpl(string baseUri) : base(baseUri)
        {
        }

        protected override string DefaultSortField => SavedSearchFields.NAME;
    }
}
