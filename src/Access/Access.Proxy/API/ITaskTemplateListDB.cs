/*
 * Gives list views and full lists of task template lists and deletes one by id, in addition to the
 * generic object contract.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITaskTemplateListDB : IObjectDB<TaskTemplateList>
    {
        IList<TaskTemplateListListView> LoadAllListView();

        IList<TaskTemplateList> LoadAll();

        void Delete(Guid id);
    }
}
