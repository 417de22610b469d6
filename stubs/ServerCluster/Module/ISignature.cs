// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Object;

namespace PELDEBEX.ServerCluster.Module
{
    /// <summary>An account that has an e-mail signature image, kept as a server file.</summary>
    public interface ISignature
    {
        IServerFile SignatureServerFile { get; }
    }
}
