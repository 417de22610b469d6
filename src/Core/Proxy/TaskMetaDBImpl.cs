/*
 * Thin client wrapper over a remoting endpoint for task metadata: it loads the full list and sends
 * batched updates.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public class TaskMetaDBImpl : ITaskMetaDB
    {
        private readonly ServerCluster.Client.ITaskMetaDB _taskMetaDB;

        public TaskMetaDBImpl(string baseUrl)
        {
            _taskMetaDB = (ServerCluster.Client.ITaskMetaDB)Activator.GetObject(typeof(ServerCluster.Client.ITaskMetaDB), baseUrl + StringResources.Get(13712));
        }

        #region ITaskMetaDB Members

        public IList<ServerCluster.MetaData.TaskMeta> LoadAll()
        {
            return _taskMetaDB.LoadAll();
        }

        public UpdateBag<ServerCluster.MetaData.TaskMeta> Update(UpdateBag<ServerCluster.MetaData.TaskMeta> taskMetas)
        {
            // The bag is sent as one call, and the service's returned bag is handed back
            // unchanged.
            return _taskMetaDB.Update(taskMetas);
        }
        #endregion
    }
}
