// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>Field names of a roster, as list sorters and filters name them.</summary>
    public static class RosterFields
    {
        public const string Name = "Name";
    }
}
