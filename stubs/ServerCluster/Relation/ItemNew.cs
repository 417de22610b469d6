// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using System;
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Relation
{
    /// <summary>Marks an item (e-mail, calendar entry, …) as new for a user.</summary>
    [Serializable]
    public class ItemNew : ObjectBase
    {
    }
}
