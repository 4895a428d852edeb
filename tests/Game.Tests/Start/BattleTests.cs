using System.Collections.Generic;
using System.Linq;
using cs;
using LuaInterface;
using lockstep.proto;
using Xunit;

public class BattleTests
{
    static FrameCommand Command(int a_seat, int a_type, int a_p1, int a_p2, int a_p3)
    {
        FrameCommandData data = new FrameCommandData { seat = a_seat, type = a_type, param1 = a_p1, param2 = a_p2, param3 = a_p3 };
        return Singleton<FrameCommandFactory>.Get().Create(data);
    }

    // Starts a battle as the scripts would: the recorder's OnFrame logs "frame:commands" per frame.
    static D2BattleMain StartBattle(bool a_bFrameSync, string a_key = "", int a_nServerType = 100)
    {
        LuaManager lua = Singleton<LuaManager>.Get();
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
            w.Frames(1, 0.125f);
            battle.SendFrameCommand(Command(1, (int)EFrameCommandType.FireSKill, 7, 8, 9));
            w.Frames(1, 0.125f);

            Assert.Equal(3, battle.GetCurrentFrame());
            Assert.Equal("1:;2:1,1,7,8,9;3:", Log());
            List<FrameData> frames = battle.GetFramesData();
            Assert.Equal(new[] { 1, 2, 3 }, frames.Select(f => f.frameId));
            Assert.Equal(8, frames[1].frameCmdDatas.Single().Param2);
            Assert.Equal(FrameSyncManager.EState.Invalid, battle.GetBattleState());
            battle.StopFrame();
            Assert.Equal(0, battle.GetCurrentFrame());
        }
    }
}
