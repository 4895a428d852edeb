// Stands in for the game's servers: starts them on 127.0.0.1 with the ports given and runs until Enter or Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>GameServer [--tcp PORT] [--http PORT] [--files DIR] [--cmd PATH/Cmd.asset]; port 0 (the default) picks a free one.</summary>
        public static int Main(string[] args)
        {
            int tcp = 0, http = 0;
            string files = null, cmd = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--tcp": tcp = int.Parse(args[i + 1]); break;
                    case "--http": http = int.Parse(args[i + 1]); break;
                    case "--files": files = args[i + 1]; break;
                    case "--cmd": cmd = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            cmd = cmd ?? GameServer.FindCmdAsset(Directory.GetCurrentDirectory()) ?? GameServer.FindCmdAsset(AppContext.BaseDirectory);
            if (cmd == null)
            {
                Console.Error.WriteLine("Cmd.asset not found: give --cmd PATH");
                return 2;
            }
            GameServer server = new GameServer(cmd) { filesDir = files };
            server.Start(tcp, http);
            Console.WriteLine("GameServer: tcp 127.0.0.1:{0}, http and websocket 127.0.0.1:{1}{2}", server.tcpPort, server.httpPort, files == null ? "" : ", files from " + files);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            new Thread(() => { if (Console.ReadLine() != null) stop.Set(); }) { IsBackground = true }.Start();
            stop.WaitOne();
            server.Stop();
            return 0;
        }
    }
}
