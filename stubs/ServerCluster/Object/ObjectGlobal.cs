// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>Settings shared by the object services.</summary>
    public static class ObjectGlobal
    {
        public const int DefaultPageSize = 100;
    }
}
