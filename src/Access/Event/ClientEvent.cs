/*
 * Holds one shared instance for the connection state and its events. A caller reports a new state
 * through RaiseConnectionStatus, which stores it in IfConnected before ConnectionStatusChanged
 * handlers run, so a handler that reads IfConnected already sees the new state.
 */
using System;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Default.Types;
using PELDEBEX.ServerCluster.Login;

namespace PELDEBEX.Client.Access.Event
{
    /// <summary>The client's connection events: the state of the connection and a log-in of the same user elsewhere.</summary>
    public class ClientEvent
    {
        public static ClientEvent Instance { get; } = new ClientEvent();

        /// <summary>
        /// Stays Disconnect until the first RaiseConnectionStatus call.
        /// </summary>
        public ConnectionStatus IfConnected { get; private set; } = ConnectionStatus.Disconnect;

        public event EventHandler<ConnectionStatusEventArgs> ConnectionStatusChanged;

        public event EventHandler<ClientLoginRecord> ReLoginDetected;

        public static ClientEvent InstanceOf() => Instance;

        public void RaiseConnectionStatus(object sender, ConnectionStatusEventArgs e)
        {
            IfConnected = e.Status;
            ConnectionStatusChanged?.Invoke(sender, e);
        }
    }
}
