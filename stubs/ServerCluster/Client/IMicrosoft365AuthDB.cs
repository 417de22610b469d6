// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Module;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>The server's service for signing in to Microsoft 365.</summary>
    public interface IMicrosoft365AuthDB
    {
        string GetAuthenticationUrl(string state);

        Microsoft365Token GetToken(string accessCode);
    }
}
