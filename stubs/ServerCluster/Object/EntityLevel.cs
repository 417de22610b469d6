// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>How far below an entity items are looked for.</summary>
    public enum EntityLevel
    {
    }
}
