/*
 * Runs D2BattleMain battles against a recorder written in Lua. StartBattle defines Rec, whose
 * OnFrame appends "frame:commands" per frame, hands it to StartFrame and switches the game state
 * to Battle; Log joins the entries with semicolons. The local test checks that frames come from
 * the clock and carry sent commands. The frame-sync test connects socket 100 to a NetWorld server
 * and waits with Until for pushed frames. With it, it checks pause, recovery, reconnection with
 * lost-frame merging and re-entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using cs;
using LuaInterface;
using lockstep.proto;
using Xunit;

public class BattleTests
{
    static FrameCommand Command(int a_seat, int a_type, int a_p1, int a_p2, int a_p3)
    {
        FrameCommandData data = new FrameCommandData { seat = a_seat, type = a_type, param1 = a_p1, param2 = a_p2, param3 = a_p3 };
        // The factory turns the plain data into the command object SendFrameCommand takes.
        return Singleton<FrameCommandFactory>.Get().Create(data);
    }

    // Starts a battle as the scripts would: the recorder's OnFrame logs "frame:commands" per frame.
    static D2BattleMain StartBattle(bool a_bFrameSync, string a_key = "", int a_nServerType = 100)
    {
        LuaManager lua = Singleton<LuaManager>.Get();
        // A frame's commands arrive as extra arguments and are joined with commas, so an empty
        // frame logs as just "n:".
        lua.DoString("Rec = { log = {} } function Rec:OnFrame(frame, ...) self.log[#self.log + 1] = frame .. ':' .. table.concat({...}, ',') end");
        D2BattleMain battle = Singleton<D2BattleMain>.Get();
        battle.StartFrame(a_bFrameSync, lua.DoString<LuaFunction>("return Rec.OnFrame"), lua.DoString<LuaTable>("return Rec"), a_key, a_nServerType);
        Singleton<GameStateManager>.Get().SetCurrentState("Battle");
        return battle;
    }

    static string Log() { return Singleton<LuaManager>.Get().DoString<string>("return table.concat(Rec.log, ';')"); }

    [Fact]
    public void LocalBattleMakesFramesFromItsClockWithTheCommandsSent()
    {
        using (TestWorld w = new TestWorld())
        {
            StartTests.StartWorld();
            D2BattleMain battle = StartBattle(false);
            // Two ticks of 0.125 s make three frames; the command sent between them lands in frame
            // 2, logged as seat 1, the type's value, then 7, 8, 9.
            w.Frames(1, 0.125f);
            battle.SendFrameCommand(Command(1, (int)EFrameCommandType.FireSKill, 7, 8, 9));
            w.Frames(1, 0.125f);

            Assert.Equal(3, battle.GetCurrentFrame());
            Assert.Equal("1:;2:1,1,7,8,9;3:", Log());
            List<FrameData> frames = battle.GetFramesData();
            Assert.Equal(new[] { 1, 2, 3 }, frames.Select(f => f.frameId));
            Assert.Equal(8, frames[1].frameCmdDatas.Single().Param2);
            // A local battle reports Invalid; StopFrame then resets the frame count to 0.
            Assert.Equal(FrameSyncManager.EState.Invalid, battle.GetBattleState());
            battle.StopFrame();
            Assert.Equal(0, battle.GetCurrentFrame());
        }
    }

    // Runs frames, letting the server's pushes arrive, until the condition holds (at most 10 s).
    static void Until(TestWorld a_w, Func<bool> a_cond)
    {
        // The 5 ms sleep between 50 ms frames lets the server's pushes come in over the socket;
        // past 10 s the test fails.
        for (Stopwatch sw = Stopwatch.StartNew(); !a_cond(); Thread.Sleep(5))
        {
            Assert.True(sw.ElapsedMilliseconds < 10000, "timed out");
            a_w.Frames(1, 0.05f);
        }
    }

    [Fact]
    public void FrameSyncBattleRunsTheServersFramesPausesAndRecoversLostFrames()
    {
        using (NetWorld net = new NetWorld())
        {
            TestWorld w = net.world;
            D2GameWorld world = StartTests.StartWorld();
            world.RegisterGameEvent(Singleton<LuaManager>.Get().DoString<LuaTable>("return {}"));
            List<int> lostCodes = new List<int>();
            Singleton<EventSystem>.Get().RegisterHandler((int)ED2EventID.FrameSyncLostFramesReceived, e => lostCodes.Add(e.intParam));
            SocketManager sockets = Singleton<SocketManager>.Get();
            bool connected = false;
            sockets.SetConnectCallback(100, (type, ok) => connected = ok);
            // Socket type 100, StartBattle's default server type, is connected before the battle
            // starts.
            sockets.ConnectSocket(100, "127.0.0.1", false, net.server.tcpPort);
            Until(w, () => connected);

            D2BattleMain battle = StartBattle(true, "b1");
            battle.SendFrameCommand(Command(2, (int)EFrameCommandType.FireSKill, 4, 5, 6));
            Until(w, () => Log().Contains("2,1,4,5,6") && battle.GetCurrentFrame() >= 3);
            string[] log = Log().Split(';');
            // Frame numbers in the log must run 1, 2, 3 onward with no gap or repeat.
            Assert.Equal(Enumerable.Range(1, log.Length).Select(i => i + ":"), log.Select(f => f.Substring(0, f.IndexOf(':') + 1)));
            Assert.Equal(FrameSyncManager.EState.Update, battle.GetBattleState());

            // While paused, the frame number holds through 300 ms and ten frames; RecoveryFrame
            // lets it advance again.
            battle.PauseFrame();
            int paused = battle.GetCurrentFrame();
            Thread.Sleep(300);
            w.Frames(10, 0.05f);
            Assert.Equal(paused, battle.GetCurrentFrame());
            battle.RecoveryFrame();
            Until(w, () => battle.GetCurrentFrame() > paused + 2);

            // A dropped connection: frames pushed meanwhile are asked for again and merged.
            sockets.SetReconnectSuccessCallback(100, type => battle.RequestLostFrames());
            // The reconnect callback asks for the lost frames; their arrival raises the event with
            // code 0 and returns the state to Update.
            battle.Reconnect();
            Assert.Equal(FrameSyncManager.EState.Reconnect, battle.GetBattleState());
            Until(w, () => lostCodes.Count > 0);
            Assert.Equal(new[] { 0 }, lostCodes);
            Assert.Equal(FrameSyncManager.EState.Update, battle.GetBattleState());
            int resumed = battle.GetCurrentFrame();
            Until(w, () => battle.GetCurrentFrame() > resumed + 2);
            log = Log().Split(';');
            Assert.Equal(Enumerable.Range(1, log.Length).Select(i => i + ":"), log.Select(f => f.Substring(0, f.IndexOf(':') + 1)));
            // The merged frames must not log the command twice.
            Assert.Single(Regex.Matches(Log(), "2,1,4,5,6"));

            battle.StopFrame();
            Assert.Equal(FrameSyncManager.EState.Invalid, battle.GetBattleState());

            // Re-entering a battle the server does not run: event 8 carries its code, the state stays.
            battle = StartBattle(true, "gone");
            // For key gone, the event carries code 1 and the battle stays in ReenterBattle.
            battle.ReenterBattle();
            Until(w, () => lostCodes.Count > 1);
            Assert.Equal(1, lostCodes[1]);
            Assert.Equal(FrameSyncManager.EState.ReenterBattle, battle.GetBattleState());
        }
    }
}
