using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Access.Proxy
{
		/// <summary>
		/// Relations run from a left entity to a right entity and carry an EntityRelationType.
		/// Queries that take only leftId return the right-hand side. Delete needs both ends and the
		/// type.
		/// </summary>
		public interface IEntityRelationDB
		{
				/// <summary>
				/// Read all business relationship of an entity
				/// </summary>
				/// <param name="id"></param>
				/// <returns></returns>
				IList<EntityRelation> ReadAllBusinessRelations(Guid id);


				/// <summary>
				/// List all right ids
				/// </summary>
				/// <param name="leftType"></param>
				/// <param name="leftId"></param>
				/// <param name="rightType"></param>
				/// <param name="type"></param>
				/// <returns></returns>
				IList<Guid> ListAllIds(EntityType leftType, Guid leftId, EntityType rightType, EntityRelationType type);

				/// <summary>
				/// List all right entities
				/// </summary>
				/// <param name="leftType"></param>
				/// <param name="leftId"></param>
				/// <param name="type"></param>
				/// <returns></returns>
				IList<Entity> ListAllEntities(EntityType leftType, Guid leftId, EntityRelationType type);


				/// <summary>
				/// List all entity relations
				/// </summary>
				/// <param name="leftType"></param>
				/// <param name="rightType"></param>
				/// <param name="type"></param>
				/// <returns></returns>
				IList<EntityRelation> ListAllRelations(EntityType leftType, EntityType rightType, EntityRelationType type);

				/// <summary>
				/// List all entity relations
				/// </summary>
				/// <param name="leftType"></param>
				/// <param name="leftId"></param>
				/// <param name="rightType"></param>
				/// <param name="type"></param>
				/// <returns></returns>
				IList<EntityRelation> ListAllRelations(EntityType leftType, Guid leftId, EntityType rightType, EntityRelationType type);


				/// <summary>
				/// Insert a relation
				/// </summary>
				/// <param name="er"></param>
				/// <returns></returns>
				void Insert(EntityRelation er);

				/// <summary>
				/// Delete a relationship
				/// </summary>
				/// <param name="leftType"></param>
				/// <param name="leftId"></param>
				/// <param name="rightType"></param>
				/// <param name="rightId"></param>
				void Delete(EntityType leftType, Guid leftId, EntityType rightType, Guid rightId, EntityRelationType type);

				/// <summary>
				/// Move an relationship
				/// </summary>
				/// <param name="oldRelation"></param>
				/// <param name="newRelation"></param>
				void MoveLink(EntityRelation oldRelation, EntityRelation newRelation);
		}
}
