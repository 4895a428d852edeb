/*
 * Covers starting the game. StartWorld adds D2GameWorld and runs one frame through FrameLoop,
 * failing if that frame raised an exception. Alive checks whether a singleton exists by reading
 * Singleton<T>'s private static ms_singleton field through reflection. One test runs the Player
 * host against a NetWorld server and inspects its exit code, output and log file. The other checks
 * the services, viewport, Lua hooks and event ids a world sets up, and that destroying it clears a
 * scene, a battle and the listed services in one frame.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using cs;
using LuaInterface;
using UnityEngine;
using Xunit;

public class StartTests
{
    // The first scene's GameObject with D2GameWorld, started by one frame.
    internal static D2GameWorld StartWorld()
    {
        D2GameWorld world = new GameObject("GameWorld").AddComponent<D2GameWorld>();
        FrameLoop.RunFrame(1f / 30f);
        Assert.Empty(FrameLoop.exceptions);
        return world;
    }

    static bool Alive<T>() where T : Singleton<T>, new()
    {
        return typeof(Singleton<T>).GetField("ms_singleton", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null) != null;
    }

    [Fact]
    public void StartCommandRunsTheSceneWritesTheLogAndExitsZero()
    {
        using (NetWorld net = new NetWorld())
        {
            TestWorld w = net.world;
            // A script that fails (exit code 1) unless the start handed the event ids to Lua.
            File.AppendAllText(Path.Combine(w.folder, "Assets/Media/Engine/Preload/Scripts/InitializeGame.lua.bytes"), "\nfunction Game:Update() assert(EventID.WaitServerGuiClose == 2) end");
            string output;
            int code = w.RunPlayer(out output, "--frames", "10", "--server", "127.0.0.1:" + net.server.tcpPort);

            // Exactly one log_*.txt must exist under persistentDataPath; Single throws otherwise.
            string log = Directory.GetFiles(Application.persistentDataPath, "log_*.txt").Single();
            Assert.Equal(0, code);
            Assert.Contains("Player: 10 frames", output);
            Assert.Contains("Player: log in " + log, output);
            // Every module the code logs to is registered, so the socket's lines reach the log.
            string text = File.ReadAllText(log);
            // The socket's connect-success line must be in the file and the not-registered marker
            // must be absent.
            Assert.Contains("【net】socket100:连接成功", text);
            Assert.DoesNotContain("未注册", text);
            Assert.Null(GameWorld.Get());
            // After the host exits, neither a GameWorld nor the LuaManager singleton remains.
            Assert.False(Alive<LuaManager>());
        }
    }

    [Fact]
    public void WorldStartsTheServicesTicksThemAndClearsThemOnDestroy()
    {
        using (TestWorld w = new TestWorld())
        {
            Screen.width = 1920;
            Screen.height = 1080;
            D2GameWorld world = StartWorld();
            Assert.Same(world, GameWorld.Get());
            Assert.True(Alive<EventSystem>() && Alive<AssetManager>() && Alive<AudioManager>() && Alive<GameStateManager>() && Alive<LuaManager>() && Alive<GuiManager>());
            // At 1920 × 1080 the viewport is expected to be 607/1920 of the screen wide and
            // centred, x = (1 − w) / 2.
            Assert.Equal(607f / 1920f, world.cameraViewportW, 5);
            Assert.Equal((1f - 607f / 1920f) / 2f, world.cameraViewportX, 5);

            // InitializeGame.lua made the Game table; its Update gets each frame's elapsed time.
            LuaManager lua = Singleton<LuaManager>.Get();
            lua.SetUpdateFunction(lua.DoString<LuaTable>("return Game"), lua.DoString<LuaFunction>("return Game.Update"));
            w.Frames(3, 0.25f);
            // Three frames of 0.25 s add up to 0.75 in Game.time.
            Assert.Equal(0.75, lua.DoString<double>("return Game.time"));

            world.onAndroidCallBack = lua.DoString<LuaFunction>("return function(s) Game.android = s end");
            // OnAndroidCallBack passes its string to the Lua function held in onAndroidCallBack.
            world.OnAndroidCallBack("paid:1");
            Assert.Equal("paid:1", lua.DoString<string>("return Game.android"));

            world.RegisterGameEvent(lua.DoString<LuaTable>("Events = {} return Events"));
            // RegisterGameEvent fills the table with event names mapped to ids, the same ids
            // EventSystem.GetEventID returns.
            Assert.Equal(1, lua.DoString<int>("return Events.WaitServerGuiOpen"));
            Assert.Equal(8, lua.DoString<int>("return Events.FrameSyncLostFramesReceived"));
            Assert.Equal(8, Singleton<EventSystem>.Get().GetEventID("FrameSyncLostFramesReceived"));

            // A battle with its scene is cleared before the services it uses go.
            SceneAssets.Write(w);
            new D2Scene().Init("Test/Scene.prefab", Vector3Int.zero, new Vector3Int(0, 1, -10));
            Singleton<D2BattleMain>.Get().StartFrame(false, lua.DoString<LuaFunction>("return Game.OnFrame"), lua.DoString<LuaTable>("return Game"));
            // Destroying the world's object while a scene and a battle run must clear them all in
            // one frame without exceptions.
            UnityEngine.Object.Destroy(world.gameObject);
            w.Frames(1);
            Assert.Empty(FrameLoop.exceptions);
            Assert.Null(D2Scene.Get());
            Assert.Null(GameWorld.Get());
            Assert.False(Alive<LuaManager>() || Alive<AssetManager>() || Alive<EventSystem>() || Alive<GameStateManager>() || Alive<D2BattleMain>());
        }
    }
}
