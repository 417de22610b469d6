/*
 * Breaks a live client connection and checks how the connection status recovers. Xunit makes a new
 * instance for each test, so the constructor runs once per test. It lets a log-in run up to the
 * licence gate, sets the global state a passed log-in leaves, raises Connected, starts recording
 * status changes and kills the server, so the next call fails. Each test then either restarts a
 * server on the same port or waits for Lost. Dispose stops the checker thread and clears the
 * reject flag before the next test.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using PELDEBEX.Client.Access.Event;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Default.Types;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>A broken connection as Channel meets it (Genuine events, ConnectionChecker, ReLogin), from behind the licence gate.</summary>
    public class ReconnectTests : IDisposable
    {
        private readonly List<ConnectionStatus> _statuses = new List<ConnectionStatus>();
        private readonly StandIn _first = new StandIn();
        private StandIn _back;

        public ReconnectTests()
        {
            _first.PointGlobalAtIt(false);
            Assert.Throws<ApplicationException>(() => ServerProvider.Instance); // log-in as the program does it, up to the gate
            _first.PointGlobalAtIt();
            Global.Global.IsClientConnected = true;
            ClientEvent.Instance.RaiseConnectionStatus(this, new ConnectionStatusEventArgs(ConnectionStatus.Connected));
            // Subscribed only after Connected is raised, so the recorded list starts with whatever
            // the broken connection brings.
            ClientEvent.Instance.ConnectionStatusChanged += Record;
            _first.Dispose();
            Assert.ThrowsAny<Exception>(() => new ServerSettingDBImpl(_first.BaseUrl).Get("any"));
        }

        [Fact]
        public void ServerBackWhileReestablishingIsConnectedAgain()
        {
            Assert.Equal(ConnectionStatus.Reconnecting, ClientEvent.Instance.IfConnected);
            Assert.True(SessionManager.Instance.IfRejectRequests);
            // An event may come without host information: it is handled as any other (here it changes nothing).
            typeof(GenuineGlobalEventProvider).GetMethod("Fire", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new GenuineEventArgs(GenuineEventType.IncomingConnectionBroken, null, null) });

            // Same port as the killed server, so the URLs the client already holds reach the new
            // one.
            _back = new StandIn(5, _first.Port);

            Assert.True(SpinWait.SpinUntil(() => ClientEvent.Instance.IfConnected == ConnectionStatus.Connected, TimeSpan.FromSeconds(10)));
            Assert.Equal(new[] { ConnectionStatus.Reconnecting, ConnectionStatus.Connected }, Statuses());
            Assert.True(Global.Global.IsClientConnected);
            // The unknown key gives null, and the output line proves the call reached the
            // restarted server.
            Assert.Null(new ServerSettingDBImpl(_back.BaseUrl).Get("any"));
            Assert.Contains("IServerSettingDB.Get", _back.Output);
        }

        [Fact]
        public void ServerNotBackIsLostThenReLoggedInUpToTheLicenceGate()
        {
            Assert.True(SpinWait.SpinUntil(() => ClientEvent.Instance.IfConnected == ConnectionStatus.Lost, TimeSpan.FromSeconds(20)));

            _back = new StandIn(5, _first.Port);

            // ConnectionChecker retries every 20 seconds: it finds the server, shows the progress form and re-logs in.
            Assert.True(SpinWait.SpinUntil(() => _back.Output.Contains("IClientLogin.Login" + Environment.NewLine + "IUserLicense.GetUserLicense"), TimeSpan.FromSeconds(40)));
            // The re-login stops at the licence gate, so requests stay rejected and the client is
            // not marked connected.
            Assert.True(SpinWait.SpinUntil(() => SessionManager.Instance.IfRejectRequests && !Global.Global.IsClientConnected, TimeSpan.FromSeconds(10)));
            Assert.Equal(new[] { ConnectionStatus.Reconnecting, ConnectionStatus.Lost }, Statuses());
        }

        public void Dispose()
        {
            // Unsubscribes, then aborts the connection checker thread, which is held in a static
            // field on Channel and would otherwise outlive the test.
            ClientEvent.Instance.ConnectionStatusChanged -= Record;
            ((Thread)typeof(Channel).GetField("_connectionCheckerThread", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Abort();
            _back?.Dispose();
            // Reset so that the next test's calls are not rejected.
            SessionManager.Instance.IfRejectRequests = false;
        }

        private void Record(object sender, ConnectionStatusEventArgs e)
        {
            // Status events can arrive on threads other than the test's, so writes here and the
            // snapshot in Statuses share this lock.
            lock (_statuses)
            {
                _statuses.Add(e.Status);
            }
        }

        private ConnectionStatus[] Statuses()
        {
            lock (_statuses)
            {
                return _statuses.ToArray();
            }
        }
    }
}
