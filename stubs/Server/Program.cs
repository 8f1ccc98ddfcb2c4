// Stand-in of the game's servers: command line host (ports from arguments, 127.0.0.1 only).
using System;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        // StandInServer --http 8080 --tcp 9000 --log 9100 --root <folder>   (port 0 = any free port)
        public static int Main(string[] args)
        {
            int http = 8080, tcp = 9000, log = 9100;
            string root = ".";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--http": http = int.Parse(args[i + 1]); break;
                    case "--tcp": tcp = int.Parse(args[i + 1]); break;
                    case "--log": log = int.Parse(args[i + 1]); break;
                    case "--root": root = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            using (var servers = new GameServers(root))
            {
                servers.Start(http, tcp, log);
                Console.WriteLine("stand-in servers on 127.0.0.1: http {0}, tcp {1}, log {2}, root {3}", servers.HttpPort, servers.TcpPort, servers.LogPort, servers.Root);
                var quit = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
                AppDomain.CurrentDomain.ProcessExit += (s, e) => quit.Set();
                quit.Wait();
            }
            return 0;
        }
    }
}
