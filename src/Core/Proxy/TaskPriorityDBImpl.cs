/*
 * Client-side access to task priorities through a remoting endpoint built from baseUrl. LoadAll
 * falls back to _largeQueryTransferImpl when the server raises LargeQueryException. IsUsed and
 * Update forward straight to the service.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TaskPriorityDBImpl : ITaskPriorityDB
    {
        private readonly ServerCluster.Client.ITaskPriorityDB _taskPriorityDB;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;

        public TaskPriorityDBImpl(string baseUrl)
        {
            // The remote service sits at baseUrl plus a resource suffix, while the large-query
            // helper is given the bare baseUrl.
            var url = baseUrl + StringResources.Get(13746);
            _taskPriorityDB = (ServerCluster.Client.ITaskPriorityDB)Activator.GetObject(typeof(ServerCluster.Client.ITaskPriorityDB), url);
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }

        #region ITaskPriorityDB Members

        public IList<TaskPriority> LoadAll()
        {
            try
            {
                return _taskPriorityDB.LoadAll();
            }
            catch(LargeQueryException ex)
            {
                // Returns the same IList type as the direct call, built from the transferred
                // result.
                return _largeQueryTransferImpl.GetList<TaskPriority>(ex.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            // The answer comes entirely from the server; nothing is cached on the client.
            return _taskPriorityDB.IsUsed(id);
        }

        public UpdateBag<TaskPriority> Update(UpdateBag<TaskPriority> taskPriorities)
        {
            return _taskPriorityDB.Update(taskPriorities);
        }
        #endregion
    }
}
