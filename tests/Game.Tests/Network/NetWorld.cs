using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using cs;
using Xunit;

// A TestWorld with the game-server stand-in started in-process on free ports.
public sealed class NetWorld : IDisposable
{
    public readonly TestWorld world = new TestWorld();
    public readonly GameServer.GameServer server = new GameServer.GameServer(Path.Combine(TestWorld.RepoRoot, "Assets/Media/Main/CustomAsset/Cmd.asset"));

    public NetWorld() { server.Start(0, 0); }

    public static int Cmd(string name) { return JsonBase.Load().GetCmdID(name); }

    // Runs frames, ticking the network services as GameWorld.Tick does in each, until the condition holds; returns the game time passed.
    public float Until(Func<bool> cond, float dt = 0.05f)
    {
        float t = 0;
        Stopwatch sw = Stopwatch.StartNew();
        while (!cond())
        {
            Assert.True(sw.ElapsedMilliseconds < 5000, "timed out");
            Thread.Sleep(5);
            Tick(dt);
            t += dt;
        }
        return t;
    }

    public static void Tick(float dt)
    {
        UnityEngine.FrameLoop.RunFrame(dt);
        Singleton<SocketManager>.Get().Tick(dt);
        Singleton<CSHttpServer>.Get().Tick(dt);
        Singleton<CSWebSocket>.Get().Tick(dt);
    }

    // The wait overlay's events, as "open"/"close".
    public static List<string> RecordWaitGui()
    {
        EventSystem ev = Singleton<EventSystem>.Get();
        ev.DefineEvent((int)EEventID.WaitServerGuiOpen, "WaitServerGuiOpen");
        ev.DefineEvent((int)EEventID.WaitServerGuiClose, "WaitServerGuiClose");
        List<string> got = new List<string>();
        ev.RegisterHandler((int)EEventID.WaitServerGuiOpen, e => got.Add("open"));
        ev.RegisterHandler((int)EEventID.WaitServerGuiClose, e => got.Add("close"));
        return got;
    }

    // Closes the client sockets first and lets their IO threads finish logging before the folder goes.
    public void Dispose()
    {
        Singleton<SocketManager>.Destroy();
        Singleton<CSWebSocket>.Destroy();
        server.Stop();
        Thread.Sleep(200);
        world.Dispose();
    }
}
