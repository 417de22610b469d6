// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for the task template lists.</summary>
    public interface ITaskTemplateListDB : IObjectDB<TaskTemplateList>
    {
        IList<TaskTemplateListListView> LoadAllListView();

        IList<TaskTemplateList> LoadAll();

        void Delete(Guid id);
    }
}
