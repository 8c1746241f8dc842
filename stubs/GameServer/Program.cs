// Stands in for the game's login and game server: the program. It listens on 127.0.0.1 at the port
// given, writes the client's direct-connect setting (ServerInfo: address, port, server id) where it
// is told, and serves every connection through one World. Given a command after its options, it
// runs that command (the client) and ends with it, passing on its exit code; without one it serves
// until it is stopped.
// Usage: GameServer.exe [--port N] [--id N] [--serverinfo PATH] [COMMAND ARGS...]
//   --port 0 takes a free port; ServerInfo then names the port taken.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 4402, serverID = 1, i = 0;
            string serverInfo = null;
            for (; i < args.Length && args[i].StartsWith("--"); i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--id": serverID = int.Parse(args[++i]); break;
                    case "--serverinfo": serverInfo = args[++i]; break;
                    default: Console.Error.WriteLine("GameServer: unknown option " + args[i]); return 2;
                }
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            World.Log("listening on 127.0.0.1:" + port + ", server id " + serverID);
            if (serverInfo != null)
            {
                string dir = Path.GetDirectoryName(Path.GetFullPath(serverInfo));
                Directory.CreateDirectory(dir);
                File.WriteAllLines(serverInfo, new[] { "127.0.0.1", port.ToString(), serverID.ToString() });
                World.Log("wrote " + serverInfo);
            }

            var world = new World(serverID);
            new Billing(Billing.Port);
            new Thread(() =>
            {
                while (true)
                {
                    Socket socket = listener.AcceptSocket();
                    var connection = new Connection(socket, world);
                    new Thread(connection.Run) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();

            if (i == args.Length)
            {
                Thread.Sleep(Timeout.Infinite);
                return 0;
            }
            var start = new ProcessStartInfo(args[i], string.Join(" ", args.Skip(i + 1).Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false
            };
            using (Process client = Process.Start(start))
            {
                client.WaitForExit();
                World.Log("the client ended with " + client.ExitCode);
                return client.ExitCode;
            }
        }
    }
}
