// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>What an MS Word template is for.</summary>
    public enum MSWordTemplateType
    {
    }
}
