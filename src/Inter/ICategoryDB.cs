/*
 * Contract for the category tree. It returns the root and the public category, looks categories up
 * by id, by user or by parent, inserts and returns the new id, moves one category under another,
 * updates, and deletes with an owner entity. Sync headers come either from a last-modified time or
 * for a given id list.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy;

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

	void Delete(Guid id, Entity owner);

	IList<CategorySyncHeader> LoadAllCategorySyncHeaders(Guid userId, DateTime lastModified);

	IList<CategorySyncHeader> LoadAllCategorySyncHeaders(Guid userId, IList<Guid> idList);

	IList<Category> CategoriesFromParentId(Guid parentId);
}
