// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for one kind of object.</summary>
    public interface IObjectDB<TObject>
    {
        TObject Get(Guid id);

        TObject Save(TObject entity);

        TObject Update(TObject entity);

        TObject SaveOrUpdate(TObject entity);
    }

    /// <summary>The server's service for one kind of entity and its list view.</summary>
    public interface IEntityDB<TEntity, TListView> : IObjectDB<TEntity>
    {
        void Delete(IList<TListView> listViews);

        IList<Object.Entity> LoadAllRelatedEntities(Guid itemId);

        bool HasRelation(Object.Entity entity, Guid itemId);

        ListResponse<TListView> LoadAllListView(PageSortFilter pageSortFilter);

        ListResponse<TListView> LoadAllListView(Object.Entity entity, bool deepView, PageSortFilter pageSortFilter);

        IList<TListView> LoadAllListView(IList<Guid> ids);
    }
}
