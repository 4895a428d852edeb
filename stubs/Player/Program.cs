// Stands in for the Unity player: does what Unity does on opening Engine/UnityScene/Main.unity and runs its frame loop.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using cs;
using LuaInterface;
using UnityEngine;

namespace Player
{
    public static class Program
    {
        const int BattleServerType = 100;

        /// <summary>
        /// Player [--frames N] [--project DIR] [--skill-editor] [--server [HOST:]PORT] [--battle KEY].
        /// Exit code 0, or 1 when the world stopped itself or a script raised an exception, 2 for bad arguments.
        /// </summary>
        public static int Main(string[] args)
        {
            int frames = -1;
            string project = Directory.GetCurrentDirectory(), server = null, battleKey = "battle";
            bool skillEditor = false;
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--frames": frames = int.Parse(value); i++; break;
                    case "--project": project = value; i++; break;
                    case "--server": server = value; i++; break;
                    case "--battle": battleKey = value; i++; break;
                    case "--skill-editor": skillEditor = true; break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }

            FrameLoop.Reset(project);
            // The scene's one GameObject: D2GameWorld, or the skill editor's D2SkillGameWorld.
            Type worldType = skillEditor ? typeof(D2SkillGameWorld) : typeof(D2GameWorld);
            GameObject scene = new GameObject("GameWorld");
            scene.AddComponent(worldType);
            Console.WriteLine("Player: scene Engine/UnityScene/Main.unity with {0}, project {1}", worldType.Name, Application.dataPath);

            bool stop = false;
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop = true; };
            Stopwatch clock = Stopwatch.StartNew();
            int frame = 0;
            for (; !stop && frame != frames; frame++)
            {
                // When targetFrameRate is zero or less, this loop runs 30 fixed steps a second.
                // Unity's player instead runs at the platform's default rate, which on desktop
                // means as fast as it can.
                float step = 1f / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 30);
                FrameLoop.RunFrame(step);
                if (frame == 0 && !GameWorld.bStop && FrameLoop.exceptions.Count == 0)
                {
                    _StartScripts(skillEditor, server, battleKey);
                }
                int wait = (int)((frame + 1) * step * 1000) - (int)clock.ElapsedMilliseconds;
                if (wait > 0)
                {
                    Thread.Sleep(wait);
                }
            }

            bool stopped = GameWorld.bStop;
            int battleFrame = Singleton<D2BattleMain>.Get().GetCurrentFrame();
            Console.WriteLine("Player: {0} frames in {1:0.0} s{2}{3}{4}", frame, clock.Elapsed.TotalSeconds,
                server != null ? string.Format(", battle '{0}' at frame {1}", battleKey, battleFrame) : "",
                skillEditor ? string.Format(", skill editor at frame {0}", battleFrame) : "",
                stopped ? ", the world stopped itself (GameWorld.Stop)" : "");
            if (server != null || skillEditor)
            {
                Singleton<D2BattleMain>.Get().StopFrame();
            }
            FrameLoop.DestroyAll();

            FileInfo log = new DirectoryInfo(Application.persistentDataPath).GetFiles("log_*.txt").OrderBy(f => f.LastWriteTimeUtc).LastOrDefault();
            Console.WriteLine("Player: log in {0}", log != null ? log.FullName : Application.persistentDataPath + " (no log file)");
            if (FrameLoop.exceptions.Count > 0)
            {
                Console.WriteLine("Player: {0} exception(s), see above", FrameLoop.exceptions.Count);
            }
            return stopped || FrameLoop.exceptions.Count > 0 ? 1 : 0;
        }

        /// <summary>
        /// What the game's scripts would do next through their wraps: fill EventID with the game's event ids
        /// (GameWorld.RegisterGameEvent), hand Game:Update to LuaManager and,
        /// with a battle server, connect to it and start a frame-sync battle driven by Game:OnFrame.
        /// The skill editor's scripts start a local battle driven by SkillEditor:OnFrame.
        /// </summary>
        static void _StartScripts(bool a_bSkillEditor, string a_server, string a_battleKey)
        {
            LuaManager lua = Singleton<LuaManager>.Get();
            if (a_bSkillEditor)
            {
                Singleton<D2BattleMain>.Get().StartFrame(false, lua.DoString<LuaFunction>("return SkillEditor.OnFrame"), lua.DoString<LuaTable>("return SkillEditor"));
                return;
            }
            GameWorld.Get().RegisterGameEvent(lua.DoString<LuaTable>("return EventID"));
            LuaTable game = lua.DoString<LuaTable>("return Game");
            lua.SetUpdateFunction(game, lua.DoString<LuaFunction>("return Game.Update"));
            if (a_server == null)
            {
                return;
            }

            string host = a_server.Contains(':') ? a_server.Substring(0, a_server.LastIndexOf(':')) : "127.0.0.1";
            int port = int.Parse(a_server.Substring(a_server.LastIndexOf(':') + 1));
            SocketManager sockets = Singleton<SocketManager>.Get();
            sockets.SetConnectCallback(BattleServerType, (type, ok) =>
            {
                Console.WriteLine("Player: battle server {0}:{1} {2}", host, port, ok ? "connected" : "refused the connection");
                if (ok)
                {
                    Fight.ClientLoadCompleteReq msg = new Fight.ClientLoadCompleteReq();
                    msg.uniqueKey = a_battleKey;
                    sockets.SendMsg(BattleServerType, JsonBase.Load().GetCmdID("ClientLoadCompleteReq"), msg);
                }
            });
            sockets.ConnectSocket(BattleServerType, host, false, port);
            Singleton<D2BattleMain>.Get().StartFrame(true, lua.DoString<LuaFunction>("return Game.OnFrame"), lua.DoString<LuaTable>("return Game"), a_battleKey, BattleServerType);
            Singleton<GameStateManager>.Get().SetCurrentState("Battle");
        }
    }
}
