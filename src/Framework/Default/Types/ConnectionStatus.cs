namespace PELDEBEX.Client.Framework.Default.Types
{
    /// <summary>The state of the client's connection to the server.</summary>
    public enum ConnectionStatus
    {
        Disconnect,
        Connecting,
        Connected,
        Reconnecting,
        Lost,
        License,
    }
}
