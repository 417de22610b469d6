/*
 * Runs ServerProvider.Instance through the log-in against the StandIn fixture. It checks the
 * ApplicationException message for three outcomes: the licence refusal, a wrong password, and no
 * listener at the port. xUnit makes a new instance per test, so the constructor calls
 * PointGlobalAtIt(false) again before each test.
 */
using System;
using PELDEBEX.Client.Access.Proxy;
using Xunit;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>ServerProvider.Instance as the program starts it: connect, log in, fetch the licence (refused by the stand-in).</summary>
    public class LogInTests : IClassFixture<StandIn>
    {
        private readonly StandIn _standIn;

        public LogInTests(StandIn standIn)
        {
            _standIn = standIn;
            _standIn.PointGlobalAtIt(false);
        }

        [Fact]
        public void LogInReachesTheServerAndEndsAtTheLicenceGate()
        {
            var error = Assert.Throws<ApplicationException>(() => ServerProvider.Instance);

            Assert.Equal("Have not register the peldebex server. You must register the peldebex server before you login.", error.Message);
            // Both calls must appear on consecutive output lines, log-in first and then the
            // licence fetch.
            Assert.Contains("IClientLogin.Login" + Environment.NewLine + "IUserLicense.GetUserLicense", _standIn.Output);
        }

        [Fact]
        public void WrongPasswordGivesTheServersErrorDetail()
        {
            Global.Global.CurrentConnection.Password = "wrong";

            var error = Assert.Throws<ApplicationException>(() => ServerProvider.Instance);

            Assert.Equal($"The user name or password of {StandIn.User} is wrong.", error.Message);
        }

        [Fact]
        public void NoServerAtThePortCanNotConnect()
        {
            // FreePort is expected to give a port with nothing listening on it.
            Global.Global.CurrentConnection.ServerPortTcp = StandIn.FreePort().ToString();

            var error = Assert.Throws<ApplicationException>(() => ServerProvider.Instance);

            Assert.Equal("Can not connect to the server (127.0.0.1)", error.Message);
        }
    }
}
