// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Scan
{
    /// <summary>The kind of scans to list.</summary>
    public enum ScanType
    {
    }
}
