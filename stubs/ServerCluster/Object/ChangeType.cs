// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>What changed in a part of an object since it was read.</summary>
    public enum ChangeType
    {
        Insert,
        Update,
    }
}
