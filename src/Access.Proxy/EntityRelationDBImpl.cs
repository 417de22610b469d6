/*
 * Client-side proxy for entity relations on a remote service reached through .NET Remoting at the
 * base URL plus the EntityRelationDBSharing setting. Query methods catch LargeQueryException and
 * rebuild the result through a LargeQueryTransferImpl created for the same base URL. Insert,
 * Delete and MoveLink call the proxy directly and have no such fallback.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.Client.Access.Proxy
{
    public class EntityRelationDBImpl : IEntityRelationDB
    {
        private readonly PELDEBEX.ServerCluster.Client.IEntityRelationDB _proxy;

        private readonly LargeQueryTransferImpl _largeQueryTransfer;

        public EntityRelationDBImpl(string baseUrl)
        {
            // The proxy is created without contacting the server, so connection problems surface
            // on the first query.
            _proxy = (PELDEBEX.ServerCluster.Client.IEntityRelationDB)Activator.GetObject(typeof(PELDEBEX.ServerCluster.Client.IEntityRelationDB), baseUrl + ConfigurationManager.AppSettings["EntityRelationDBSharing"]);
            _largeQueryTransfer = new LargeQueryTransferImpl(baseUrl);
        }

        public System.Collections.Generic.IList<PELDEBEX.ServerCluster.Relation.EntityRelation> ReadAllBusinessRelations(Guid id)
        {
            try
            {
                return _proxy.ReadAllBusinessRelations(id);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<EntityRelation>(lqe.Message);
            }
        }

        public IList<Guid> ListAllIds(EntityType leftType, Guid leftId, EntityType rightType, EntityRelationType type)
        {
            try
            {
                return _proxy.ListAllIds(leftType, leftId, rightType, type);
            }
            catch (LargeQueryException lqe)
            {
                // Plain Guid lists are rebuilt with GetList, while lists of relation or entity
                // objects go through GetCustomList.
                return _largeQueryTransfer.GetList<Guid>(lqe.Message);
            }
        }

        public IList<Entity> ListAllEntities(EntityType leftType, Guid leftId, EntityRelationType type)
        {
            try
            {
                return _proxy.ListAllEntities(leftType, leftId, type);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<Entity>(lqe.Message);
            }

        }

        /// <summary>
        /// The two ListAllRelations overloads differ only in whether a left id is sent to the
        /// server.
        /// </summary>
        public IList<EntityRelation> ListAllRelations(EntityType leftType, EntityType rightType, EntityRelationType type)
        {
            try
            {
                return _proxy.ListAllRelations(leftType, rightType, type);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<EntityRelation>(lqe.Message);
            }

        }

        public IList<EntityRelation> ListAllRelations(EntityType leftType, Guid leftId, EntityType rightType, EntityRelationType type)
        {
            try
            {
                return _proxy.ListAllRelations(leftType, leftId, rightType, type);
            }
            catch (LargeQueryException lqe)
            {
                return _largeQueryTransfer.GetCustomList<EntityRelation>(lqe.Message);
            }

        }


        public void Insert(EntityRelation er)
        {
            _proxy.Insert(er);
        }

        /// <summary>
        /// A relation is identified by both end types, both ids and the relation type together.
        /// </summary>
        public void Delete(EntityType leftType, Guid leftId, EntityType rightType, Guid rightId, EntityRelationType type)
        {
            _proxy.Delete(leftType, leftId, rightType, rightId, type);
        }

        public void MoveLink(EntityRelation oldRelation, EntityRelation newRelation)
        {
            // Maps to the remote MoveLinkParticipant and passes the old and new relations through
            // in that order.
            _proxy.MoveLinkParticipant(oldRelation, newRelation);
        }
    }
}
