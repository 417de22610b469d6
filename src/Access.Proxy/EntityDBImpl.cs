/*
 * Generic base for entity data-access proxies that adds paged list views and relation lookups on
 * top of ObjectDBImpl, using its Proxy and LargeQueryTransfer members. Each list-view query builds
 * a PageSortFilter and sends it to the remote proxy. When the server answers with
 * LargeQueryException, the result is fetched through LargeQueryTransfer instead. Subclasses choose
 * the field used for default sorting and date filtering, and may change the direction that
 * LoadAllTopLatest uses.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.Client.Global;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Client.Access.Proxy
{
    public abstract class EntityDBImpl<TProxyInterface, TEntity, TListView> : ObjectDBImpl<TProxyInterface, TEntity>, IEntityDB<TEntity, TListView>
        where TProxyInterface : PELDEBEX.ServerCluster.Client.IEntityDB<TEntity, TListView>
        where TEntity : IEntityBase
    {
        /// <summary>
        /// Names the field that list views sort on. In the date-range overload the same field is
        /// also the filter column and is compared with formatted date strings.
        /// </summary>
        protected abstract string DefaultSortField { get; }


        protected EntityDBImpl(string baseUrl)
            : base(baseUrl)
        {
        }

        #region IEntityDB<TEntity,TListView> 成员

        public void Delete(IList<TListView> listViews)
        {
            Proxy.Delete(listViews);
        }

        public IList<Entity> LoadAllRelatedEntities(Guid itemId)
        {
            return Proxy.LoadAllRelatedEntities(itemId);
        }

        public bool HasRelation(Entity entity, Guid itemId)
        {
            return Proxy.HasRelation(entity, itemId);
        }

        public ListResponse<TListView> LoadAllListView(int pageNumber)
        {
            try
            {
                // One page of ObjectGlobal.DefaultPageSize rows, sorted by DefaultSortField in
                // descending order with no filters.
                var pageSortFilter = new PageSortFilter
                {
                    PageSize = ObjectGlobal.DefaultPageSize,
                    PageNumber = pageNumber,
                    Sorters = new List<Sorter>() { new Sorter(DefaultSortField, SortDirection.Desc) }
                };
                return Proxy.LoadAllListView(pageSortFilter);
            }
            catch (LargeQueryException lqe)
            {
                return LargeQueryTransfer.GetObject<ListResponse<TListView>>(lqe.Message);
            }
        }

        public ListResponse<TListView> LoadAllListView(Entity entity, bool deepView, DateTime from, DateTime to, int pageNumber)
        {
            try
            {
                var filter = new List<Filter>();

                // 若开始日期与结束日期都全为空，则不进行过滤
                if (from.Date != Constants.AllFromTime.Date)
                {
                    // Each bound is checked on its own, so when only from is given a single
                    // GreaterThanEqual filter is sent. The comparison uses the date part only, so
                    // a bound on the sentinel's date is dropped whatever its time of day. Values
                    // are converted to UTC and sent as strings with milliseconds.
                    filter.Add(new Filter(DefaultSortField, from.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss.fff"), FilterOperation.GreaterThanEqual));
                }
                if (to.Date != Constants.AllToTime.Date)
                {
                    filter.Add(new Filter(DefaultSortField, to.ToUniversalTime().ToString("yyyy-MM-dd HH:mm:ss.fff"), FilterOperation.LessThanEqual));
                }

                var pageSortFilter = new PageSortFilter
                {
                    PageSize = ObjectGlobal.DefaultPageSize,
                    PageNumber = pageNumber,
                    Sorters = new List<Sorter>() { new Sorter(DefaultSortField, SortDirection.Desc) },
                    Filters = filter
                };
                return Proxy.LoadAllListView(entity, deepView, pageSortFilter);
            }
            catch (LargeQueryException lqe)
            {
                return LargeQueryTransfer.GetObject<ListResponse<TListView>>(lqe.Message);
            }
        }

        public IList<TListView> LoadAllListView(IList<Guid> ids)
        {
            try
            {
                return Proxy.LoadAllListView(ids);
            }
            catch (LargeQueryException lqe)
            {
                return LargeQueryTransfer.GetList<TListView>(lqe.Message);
            }
        }

        /// <summary>
        /// Only LoadAllTopLatest reads this property. The other overloads use the enum value
        /// SortDirection.Desc directly, so overriding this property does not change them.
        /// </summary>
        protected virtual SortDirection SortDirection
        {
            get { return SortDirection.Desc; }
        }

        public ListResponse<TListView> LoadAllTopLatest(Entity entity, bool deepView, int latestNumber)
        {
            try
            {
                // Always requests page one sized to latestNumber, sorted by ModifiedOn rather than
                // by DefaultSortField.
                var pageSortFilter = new PageSortFilter
                {
                    PageSize = latestNumber,
                    PageNumber = 1,
                    Sorters = new List<Sorter>() { new Sorter("ModifiedOn", SortDirection) }
                };
                return Proxy.LoadAllListView(entity, deepView, pageSortFilter);
            }
            catch (LargeQueryException lqe)
            {
                return LargeQueryTransfer.GetObject<ListResponse<TListView>>(lqe.Message);
            }
        }

        #endregion
    }
}
