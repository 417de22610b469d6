/*
 * Loads task templates one at a time, by project type, or all together, and saves or updates one,
 * returning the stored template.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITaskTemplateDB
    {
        TaskTemplate Load(Guid taskTemplateId);

        IList<TaskTemplate> LoadAllByProjectTypeId(Guid projectTypeId);

        TaskTemplate Save(TaskTemplate taskTemplate);

        TaskTemplate Update(TaskTemplate taskTemplate);

        IList<TaskTemplate> LoadAll();
    }
}
