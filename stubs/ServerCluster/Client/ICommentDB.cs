// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's comment service.</summary>
    public interface ICommentDB
    {
        IList<Object.Comment> GetComments(Object.Entity entity);
    }
}
