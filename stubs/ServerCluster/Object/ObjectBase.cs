// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>Anything the server keeps by an Id.</summary>
    public interface IObjectBase
    {
        Guid Id { get; set; }
    }

    [Serializable]
    public abstract class ObjectBase : IObjectBase
    {
        public Guid Id { get; set; }
    }
}
