/*
 * Exposes the client implementation, with login and close.
 */
namespace PELDEBEX.Client.Access.Proxy
{
    public interface IServerImpl
    {
        IClientImpl Server { get; }

        void Login();

        void Close();
    }
}
