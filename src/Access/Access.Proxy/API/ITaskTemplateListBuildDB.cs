/*
 * Creates tasks from one template list for several parent entities of a single entity type.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.Client.Access.Proxy
{
    public interface ITaskTemplateListBuildDB
    {
        void CreateTasks(Guid taskTemplateListId, EntityType parentEntityType, IList<Guid> parentEntityIds);
    }
}
