using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// TListView has no constraint, so any list view type can pair with a TEntity. The Get,
		/// Save, Update and SaveOrUpdate calls come from IObjectDB&lt;TEntity&gt;.
		/// </summary>
		public interface IEntityDB<TEntity, TListView> : IEntityDB<TEntity>, IObjectDB<TEntity>
				where TEntity : IEntityBase
		{
				/// <summary>
				/// Delete entities by list views
				/// </summary>
				/// <param name="listViews"></param>
				void Delete(IList<TListView> listViews);


				/// <summary>
				/// Load all related entities
				/// </summary>
				/// <param name="itemId"></param>
				/// <returns></returns>
				IList<Entity> LoadAllRelatedEntities(Guid itemId);


				/// <summary>
				/// Promise entity has the specified item
				/// </summary>
				/// <param name="entity"></param>
				/// <param name="itemId"></param>
				/// <returns></returns>
				bool HasRelation(Entity entity, Guid itemId);


				/// <summary>
				/// Load Response list view for self
				/// </summary>
				/// <param name="pageNumber"></param>
				/// <returns></returns>
				ListResponse<TListView> LoadAllListView(int pageNumber);

                /// <summary>
                /// Load Response list view for an entity
                /// </summary>
                /// <param name="entity"></param>
                /// <param name="deepView"> If deep view, it will list all entities who are managed by this entity.</param>
                /// <param name="pageNumber"></param>
                /// <returns></returns>
                ListResponse<TListView> LoadAllListView(Entity entity, bool deepView, DateTime from, DateTime to, int pageNumber);


                /// <summary>
                /// Load ListView by id list
                /// </summary>
                /// <param name="ids"></param>
                /// <returns></returns>
                IList<TListView> LoadAllListView(IList<Guid> ids);


                /// <summary>
                /// Load all top latest
                /// </summary>
                /// <param name="entity"></param>
                /// <param name="deepView"></param>
                /// <param name="latestNumber"></param>
                /// <returns></returns>
                ListResponse<TListView> LoadAllTopLatest(Entity entity, bool deepView, int latestNumber);
		}
}
