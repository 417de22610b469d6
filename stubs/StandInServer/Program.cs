// A plain stand-in for the PELDEBEX server, which can't be had here and would outgrow all its callers.
// It listens with a TcpChannel on 127.0.0.1, answers every service of the contract through one server sink
// (DispatchSink) and keeps what it is given in memory (StandInServices). It refuses every user licence.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var port = 18085;
            var user = "demo";
            var password = "demo";
            var filesFolder = Path.Combine(Path.GetTempPath(), "peldebex-standin-files");
            var largeResultLimit = 1000;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    case "--files": filesFolder = args[i + 1]; break;
                    case "--large-limit": largeResultLimit = int.Parse(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("usage: StandInServer.exe [--port N] [--user U] [--password P] [--files DIR] [--large-limit N]");
                        return 2;
                }
            }

            Directory.CreateDirectory(filesFolder);
            var services = new StandInServices(port, user, password, filesFolder, largeResultLimit);
            IDictionary properties = new Hashtable { ["port"] = port, ["bindTo"] = "127.0.0.1", ["name"] = "StandInServer" };
            ChannelServices.RegisterChannel(new TcpServerChannel(properties, new DispatchSinkProvider(services)), false);

            Console.WriteLine($"PELDEBEX stand-in server listening on tcp://127.0.0.1:{port}/ (user {user})");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
