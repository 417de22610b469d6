using System;
using System.Linq;
using System.Threading;
using log4net.Appender;
using log4net.Config;
using PELDEBEX.Client.Access.Event;
using PELDEBEX.Client.Framework.Default.EventArgs;
using PELDEBEX.Client.Framework.Default.Types;
using PELDEBEX.ServerCluster.License;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>The licence monitor that Channel.Login starts past the licence gate, started here from behind it.</summary>
    public class LicenseMonitorTests : IClassFixture<StandIn>
    {
        private readonly StandIn _standIn;

        public LicenseMonitorTests(StandIn standIn)
        {
            _standIn = standIn;
        }

        [Fact]
        public void FirstRoundFetchesTheLicenceAndLogsTheRefusal()
        {
            var log = new MemoryAppender();
            // The memory appender goes on the root logger, so the monitor's log reaches it.
            BasicConfigurator.Configure(log);
            var url = _standIn.PointGlobalAtIt() + "/" + ServerProvider.TcpUserLicenseServiceUrl; // as Channel.Login builds it
            Global.Global.LoginUserId = Guid.NewGuid();
            // Set to a value here, so the null asserted below shows that the monitor cleared it.
            Global.Global.ClientUserLicense = new ClientLicense();
            // The status is asserted unchanged at the end, after the failed round.
            ClientEvent.Instance.RaiseConnectionStatus(this, new ConnectionStatusEventArgs(ConnectionStatus.Connected));

            // The monitor type is reached by its name through reflection, so renaming it breaks
            // this test.
            var monitor = typeof(Channel).Assembly.GetType("Licensing.LicenseMonitor");
            monitor.GetMethod("Start").Invoke(Activator.CreateInstance(monitor, url), null);

            Assert.True(SpinWait.SpinUntil(() => log.GetEvents().Any(), TimeSpan.FromSeconds(20)));
            Assert.Contains("IUserLicense.GetUserLicense", _standIn.Output);
            Assert.Null(Global.Global.ClientUserLicense);
            // No licence comes back as null: the round ends in the monitor's own catch, logged, until the next round.
            var logged = log.GetEvents().Single();
            // The message is compared verbatim, so rewording it in the monitor breaks this test.
            Assert.Equal("自动检测License权限异常", logged.RenderedMessage);
            Assert.IsType<NullReferenceException>(logged.ExceptionObject);
            Assert.Equal(ConnectionStatus.Connected, ClientEvent.Instance.IfConnected);
        }
    }
}
