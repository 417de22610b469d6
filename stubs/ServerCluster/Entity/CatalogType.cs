// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Entity
{
    /// <summary>The catalog that a key-value pair of the catalog store belongs to.</summary>
    public enum CatalogType
    {
    }
}
