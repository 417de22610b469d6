// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>The kind of an item (e-mail, calendar entry, document, …).</summary>
    public enum ItemType
    {
    }
}
