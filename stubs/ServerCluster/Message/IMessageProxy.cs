// Stand-in for the PELDEBEX server's contract assembly (PELDEBEX.ServerCluster), which belongs to the server and no registry serves.
using PELDEBEX.ServerCluster.Core;

namespace PELDEBEX.ServerCluster.Message
{
    /// <summary>The server's service that passes messages on to clients.</summary>
    public interface IMessageProxy
    {
        void SendMessageToClientMSMQ(MessageEventArgs message);
    }
}
