// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Relation
{
    /// <summary>The kind of a link between two entities.</summary>
    public enum EntityRelationType
    {
    }
}
