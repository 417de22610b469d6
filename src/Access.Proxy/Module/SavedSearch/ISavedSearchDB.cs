using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The client's service for saved searches.</summary>
    public interface ISavedSearchDB : IEntityDB<SavedSearch, SavedSearchListView>
    {
    }
}
