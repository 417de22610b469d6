using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.Client.Access.Proxy
{
    /// <summary>The client's access to one kind of entity, whatever its list view.</summary>
    public interface IEntityDB<TEntity> : IObjectDB<TEntity>
        where TEntity : IEntityBase
    {
    }
}
