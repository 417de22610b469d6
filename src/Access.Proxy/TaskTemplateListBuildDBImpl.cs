using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Client;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    // <summary>
    // Data proxy which facades the BusinessLogic objects and provides data from
    // the repository by calling the BusinessLogic
    // </summary>	
    public class TaskTemplateListBuildDBImpl : ITaskTemplateListBuildDB
    {
        private readonly ITaskTemplateListBuildDB _proxy;

        public TaskTemplateListBuildDBImpl(string baseUrl)
        {
            string url = baseUrl + Constants.TASK_TEMPLATE_LIST_BUILD_FACADE_URI;
            _proxy = (ITaskTemplateListBuildDB)Activator.GetObject(typeof(ITaskTemplateListBuildDB), url);
        }

        /// <summary>
        /// List id, parent type and parent ids go straight to the server, which creates the tasks;
        /// nothing is returned or checked here.
        /// </summary>
        public void CreateTasks(Guid taskTemplateListId, EntityType parentEntityType, IList<Guid> parentEntityIds)
        {
            _proxy.CreateTasks(taskTemplateListId, parentEntityType, parentEntityIds);
        }
    }
}
