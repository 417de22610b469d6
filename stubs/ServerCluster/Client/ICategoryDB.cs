// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the categories of contacts and companies.</summary>
    public interface ICategoryDB
    {
        CategoryLong Read(Guid id);

        Category CategoryRoot();

        Category GetPublicCategory();

        Category CategoryFromCategoryId(Guid id);

        IList<Category> LoadAllCategoriesByUserId(Guid userId);

        Guid Insert(CategoryLong category);

        void Move(Guid srcId, Guid dstId);

        void Update(CategoryLong category);

        void Delete(Guid id);

        IList<CategorySyncHeader> LoadAllCategorySyncHeaders(Guid userId, DateTime lastModified);

        IList<CategorySyncHeader> LoadAllCategorySyncHeaders(Guid userId, IList<Guid> idList);

        IList<Category> CategoriesFromParentId(Guid parentId);
    }
}
