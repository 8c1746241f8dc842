// Stands in for the game's login and game server: the program. It listens on 127.0.0.1 at the port
// given, writes the client's direct-connect setting (ServerInfo: address, port, server id) where it
// is told (each --serverinfo given), and serves every connection through one World. Given a command
// after its options, it runs that command (the client) and ends with it, passing on its exit code;
// without one it serves until it is stopped. More commands after "--and" are more clients, run
// beside the first, each line they print marked "[client N] "; the server then ends once all have,
// with the first non-zero exit code.
// Usage: GameServer.exe [--port N] [--id N] [--serverinfo PATH]... [COMMAND ARGS... [--and COMMAND ARGS...]...]
//   --port 0 takes a free port; ServerInfo then names the port taken.
using System;
using System.Collections.Generic;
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
            var serverInfos = new List<string>();
            for (; i < args.Length && args[i].StartsWith("--"); i++)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[++i]); break;
                    case "--id": serverID = int.Parse(args[++i]); break;
                    case "--serverinfo": serverInfos.Add(args[++i]); break;
                    default: Console.Error.WriteLine("GameServer: unknown option " + args[i]); return 2;
                }
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            World.Log("listening on 127.0.0.1:" + port + ", server id " + serverID);
            foreach (string serverInfo in serverInfos)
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
            var commands = new List<List<string>> { new List<string>() };
            for (; i < args.Length; i++)
                if (args[i] == "--and")
                    commands.Add(new List<string>());
                else
                    commands[commands.Count - 1].Add(args[i]);
            var clients = commands.Select((command, n) => Start(command, n == 0 ? null : "[client " + (n + 1) + "] ")).ToList();
            int exitCode = 0;
            for (int n = 0; n < clients.Count; n++)
            {
                clients[n].WaitForExit();
                World.Log((n == 0 ? "the client" : "client " + (n + 1)) + " ended with " + clients[n].ExitCode);
                if (exitCode == 0)
                    exitCode = clients[n].ExitCode;
            }
            return exitCode;
        }

        /// <summary>
        /// Runs a client; with a mark, what it prints goes to the console line by line behind the mark.
        /// </summary>
        private static Process Start(List<string> command, string mark)
        {
            var start = new ProcessStartInfo(command[0], string.Join(" ", command.Skip(1).Select(a => "\"" + a.Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false, RedirectStandardOutput = mark != null, RedirectStandardError = mark != null
            };
            var client = Process.Start(start);
            if (mark != null)
            {
                client.OutputDataReceived += (sender, e) => { if (e.Data != null) Console.WriteLine(mark + e.Data); };
                client.ErrorDataReceived += (sender, e) => { if (e.Data != null) Console.Error.WriteLine(mark + e.Data); };
                client.BeginOutputReadLine();
                client.BeginErrorReadLine();
            }
            return client;
        }
    }
}
