/*
 * Forwards task-type calls to the remote task-type facade through a remoting proxy. LoadAll falls
 * back to the large-query transfer when the server throws LargeQueryException, while IsUsed and
 * Update pass straight through.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TaskTypeDBImpl : ITaskTypeDB
    {
        private readonly ITaskTypeDB _proxy;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;
        public TaskTypeDBImpl(string baseUrl)
        {
            string url = baseUrl + Constants.TASK_TYPE_FACADE_URI;
            _proxy = (ITaskTypeDB)Activator.GetObject(typeof(ITaskTypeDB), url);
            // Only LoadAll's fallback path uses this transfer.
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<TaskType> LoadAll()
        {
            try
            {
                return _proxy.LoadAll();
            }
            catch (LargeQueryException exception)
            {
                // The list is fetched instead through the large-query transfer, which gets the
                // exception message as its only input.
                return _largeQueryTransferImpl.GetList<TaskType>(exception.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            return _proxy.IsUsed(id);
        }

        public UpdateBag<TaskType> Update(UpdateBag<TaskType> taskTypes)
        {
            return _proxy.Update(taskTypes);
        }

    }
}
