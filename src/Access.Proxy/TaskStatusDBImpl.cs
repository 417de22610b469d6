/*
 * Forwards task-status calls to the remote task-status facade through a remoting proxy. LoadAll
 * falls back to the large-query transfer when the server throws LargeQueryException, while IsUsed
 * and Update pass straight through.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.CustomException;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TaskStatusDBImpl : ITaskStatusDB
    {
        private readonly ITaskStatusDB _proxy;
        private readonly LargeQueryTransferImpl _largeQueryTransferImpl;
        public TaskStatusDBImpl(string baseUrl)
        {
            string url = baseUrl + Constants.TASK_STATUS_FACADE_URI;
            // Activator.GetObject builds a remoting proxy for the URL, and the server is not
            // contacted until a method is called.
            _proxy = (ITaskStatusDB)Activator.GetObject(typeof(ITaskStatusDB), url);
            _largeQueryTransferImpl = new LargeQueryTransferImpl(baseUrl);
        }

        public IList<TaskStatus> LoadAll()
        {
            try
            {
                return _proxy.LoadAll();
            }
            catch(LargeQueryException exception)
            {
                // The transfer gets the exception message as its only input to retrieve the list.
                return _largeQueryTransferImpl.GetList<TaskStatus>(exception.Message);
            }
        }

        public bool IsUsed(Guid id)
        {
            return _proxy.IsUsed(id);
        }

        public UpdateBag<TaskStatus> Update(UpdateBag<TaskStatus> taskStatuses)
        {
            return _proxy.Update(taskStatuses);
        }

    }
}
