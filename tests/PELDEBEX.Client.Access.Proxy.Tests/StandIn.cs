using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using PELDEBEX.Client.Global;

namespace PELDEBEX.Client.Access.Proxy.Tests
{
    /// <summary>
    /// The stand-in server, started as its own process on a free loopback port, and the client channel that the host
    /// program registers (with the Genuine Channels replacement).
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public const string User = "demo";
        public const string Password = "demo-password";
        private readonly Process _process;

        static StandIn()
        {
            ChannelServices.RegisterChannel(new TcpClientChannel(new Hashtable { ["name"] = "tests" }, new GenuineClientChannelSinkProvider()), false);
        }

        public StandIn() : this(5)
        {
        }

        internal StandIn(int largeResultLimit)
        {
            Port = FreePort();
            FilesFolder = Path.Combine(Path.GetTempPath(), "peldebex-standin-" + Guid.NewGuid().ToString("N"));
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandInServer.exe");
            _process = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {Port} --user {User} --password {Password} --files \"{FilesFolder}\" --large-limit {largeResultLimit}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            var ready = new ManualResetEventSlim();
            _process.OutputDataReceived += (sender, e) =>
            {
                if (e.Data != null && e.Data.Contains("listening"))
                {
                    ready.Set();
                }
            };
            _process.BeginOutputReadLine();
            if (!ready.Wait(TimeSpan.FromSeconds(30)))
            {
                throw new TimeoutException("The stand-in server did not start.");
            }
        }

        public int Port { get; }

        public string FilesFolder { get; }

        /// <summary>The base URL of the services, as a passed log-in leaves it in Global.CurrentConnection.ConnectionBaseUrl.</summary>
        public string BaseUrl => LoginUrl.Substring(0, LoginUrl.LastIndexOf('/'));

        public string LoginUrl => $"tcp://127.0.0.1:{Port}/{ServerProvider.TcpLoginServiceUrl}";

        /// <summary>Points Global.CurrentConnection at this server, as the host program does, and sets what a passed log-in sets.</summary>
        public string PointGlobalAtIt(bool asIfLoggedIn = true)
        {
            Global.Global.CurrentConnection = new ServerConnection { ServerIP = "127.0.0.1", ServerPortTcp = Port.ToString(), Username = User, Password = Password };
            if (asIfLoggedIn)
            {
                Global.Global.CurrentConnection.ConnectionPort = Port.ToString();
                Global.Global.CurrentConnection.ConnectionUrl = LoginUrl;
                Global.Global.CurrentConnection.ConnectionBaseUrl = BaseUrl;
            }

            return BaseUrl;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
            }

            _process.WaitForExit();
            if (Directory.Exists(FilesFolder))
            {
                Directory.Delete(FilesFolder, true);
            }
        }
    }
}
