// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Entity
{
    /// <summary>An object that is one of the CRM's entities (contact, company, task, …).</summary>
    public interface IEntityBase : IObjectBase
    {
    }

    [Serializable]
    public abstract class EntityBase : ObjectBase, IEntityBase
    {
    }
}
