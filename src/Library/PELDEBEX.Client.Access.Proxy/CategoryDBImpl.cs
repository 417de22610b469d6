/*
 * Remoting proxy for category data. Each method forwards to the remote category service built from
 * baseUrl, and the class keeps no state beyond its two clients. List queries that the server
 * rejects with LargeQueryException are fetched again through the large-query transfer client,
 * which receives the exception message and returns the list.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.CustomException;

namespace PELDEBEX.Client.Access.Proxy
{
    public class CategoryDBImpl : ICategoryDB
    {
        private PELDEBEX.ServerCluster.Client.ICategoryDB m_categoryClient;
        private LargeQueryTransferImpl m_largeQueryTransferClient;

        public CategoryDBImpl(string baseUrl)
        {
            // Only creates the remoting proxy for baseUrl plus the category path; the server is
            // not contacted until a method is called.
            m_categoryClient =
                (PELDEBEX.ServerCluster.Client.ICategoryDB) Activator.GetObject(
                typeof(PELDEBEX.ServerCluster.Client.ICategoryDB), baseUrl + ServerURLConst.CategoryDBURL);
            // Used only in the catch blocks below, to retrieve results too large for a normal
            // remote reply.
            m_largeQueryTransferClient = new LargeQueryTransferImpl(baseUrl);
        }

        public CategoryLong Read(Guid id)
        {
            return m_categoryClient.Read(id);
        }

        public Category CategoryRoot()
        {
            return m_categoryClient.CategoryRoot();
        }

        public Category GetPublicCategory()
        {
            return m_categoryClient.GetPublicCategory();
        }

        public Category CategoryFromCategoryId(Guid id)
        {
            return m_categoryClient.CategoryFromCategoryId(id);            
        }
        /// <summary>
        /// Return all categories by specific user id include categories of public user
        /// </summary>
        public IList<Category> LoadAllCategoriesByUserId(Guid userId)
        {
            try
            {
                return m_categoryClient.LoadAllCategoriesByUserId(userId);
            }
            catch (LargeQueryException e)
            {
                // On an oversized result, the exception message is passed to GetCustomList and its
                // list is returned as if the server had answered directly.
                return m_largeQueryTransferClient.GetCustomList<Category>(e.Message);
            }
        }

        public Guid Insert(CategoryLong category)
        {
            return m_categoryClient.Insert(category);
        }

        public void Move(Guid srcId, Guid dstId)
        {
            m_categoryClient.Move(srcId, dstId);
        }

        public void Update(CategoryLong category)
        {
            m_categoryClient.Update(category);
        }

        /// <summary>
        /// Only the id is forwarded to the server; the owner argument is not sent.
        /// </summary>
        public void Delete(Guid id, Entity owner)
        {
            m_categoryClient.Delete(id);
        }

        public IList<CategorySyncHeader> LoadAllCategorySyncHeaders(Guid userId, DateTime lastModified)
        {
            try
            {
                return m_categoryClient.LoadAllCategorySyncHeaders(userId, lastModified);
            }
            catch (LargeQueryException e)
            {
                // Same fallback, here through GetList for the sync-header type.
                return m_largeQueryTransferClient.GetList<CategorySyncHeader>(e.Message);
            }
        }

        public IList<CategorySyncHeader> LoadAllCategorySyncHeaders(Guid userId, IList<Guid> idList)
        {
            try
            {
                return m_categoryClient.LoadAllCategorySyncHeaders(userId, idList);
            }
            catch (LargeQueryException e)
            {
                return m_largeQueryTransferClient.GetList<CategorySyncHeader>(e.Message);
            }
        }

        public IList<Category> CategoriesFromParentId(Guid parentId)
        {
            try
            {
                return m_categoryClient.CategoriesFromParentId(parentId);
            }
            catch (LargeQueryException e)
            {
                // Children of the given parent follow the same LargeQueryException fallback as the
                // other list reads.
                return m_largeQueryTransferClient.GetList<Category>(e.Message);
            }
        }
    }
}
