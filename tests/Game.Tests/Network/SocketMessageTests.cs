using System.Collections.Generic;
using System.Linq;
using System.Text;
using cs;
using LuaInterface;
using Xunit;

public class SocketMessageTests
{
    [Fact]
    public void FramesGoOutAndReachCSharpAndLuaHandlers()
    {
        using (NetWorld n = new NetWorld())
        using (LuaState lua = new LuaState())
        {
            SocketManager sm = Singleton<SocketManager>.Get();
            bool up = false;
            sm.SetConnectCallback(1, (t, ok) => up = ok);
            sm.ConnectSocket(1, "127.0.0.1", false, n.server.tcpPort);
            n.Until(() => up);

            // SendMsg<T> and a one-shot wait for its reply; a second wait on the command is taken only once the first is gone.
            List<Logic.SoldierUpgradeRsp> replies = new List<Logic.SoldierUpgradeRsp>();
            for (int i = 1; i <= 2; i++)
            {
                sm.WaitMsg(NetWorld.Cmd("SoldierUpgradeRsp"), (cmd, data, len) => replies.Add(CSPacket.Deserialize<Logic.SoldierUpgradeRsp>(data, 0, len)));
                sm.SendMsg(1, NetWorld.Cmd("SoldierUpgradeReq"), new Logic.SoldierUpgradeReq { Cmd = NetWorld.Cmd("SoldierUpgradeReq"), soldierId = "s" + i });
                n.Until(() => replies.Count == i);
            }
            Assert.Equal(new[] { "s1", "s2" }, n.server.received.OfType<Logic.SoldierUpgradeReq>().Select(r => r.soldierId));
            Assert.True(replies[1].ShouldSerializeCode());

            List<int> timeouts = new List<int>();
            sm.WaitMsg(NetWorld.Cmd("LogoutRsp"), (cmd, data, len) => { }, 1f, cmd => timeouts.Add(cmd));
            Assert.True(n.Until(() => timeouts.Count == 1) >= 1f);
            for (int i = 0; i < 30; i++) NetWorld.Tick(0.05f);
            Assert.Equal(new[] { NetWorld.Cmd("LogoutRsp") }, timeouts);

            // Two frames in one write to a Lua (self, cmd, bytes) and a C# handler, then one frame split over two writes.
            LuaTable self = lua.DoString<LuaTable>("got = {} return got");
            sm.RegisterMsgHandler(NetWorld.Cmd("FightMatchRsp"), lua.DoString<LuaFunction>("return function(self, cmd, bytes) self[#self + 1] = cmd .. ':' .. #bytes end"), self);
            List<int> codes = new List<int>();
            sm.RegisterMsgHandler(NetWorld.Cmd("FightStartRsp"), (cmd, data, len) => codes.Add(CSPacket.Deserialize<Fight.FightStartRsp>(data, 0, len).Code));
            n.server.PushTcp(new Fight.FightMatchRsp { Code = 3 }, new Fight.FightStartRsp { Code = 4 });
            n.Until(() => codes.Count == 1 && lua.DoString<int>("return #got") == 1);
            n.server.splitWrites = true;
            n.server.PushTcp(new Fight.FightStartRsp { Code = 500 });
            n.Until(() => codes.Count == 2);
            Assert.Equal(new[] { 4, 500 }, codes);
            Assert.Equal(NetWorld.Cmd("FightMatchRsp") + ":2", lua.DoString<string>("return got[1]"));

            // SendLuaMessage sends the bytes Lua left in CSNetData.data (set as its wrap would set them).
            n.server.splitWrites = false;
            sm.RegisterMsgHandler(NetWorld.Cmd("ChatShakeRsp"), lua.DoString<LuaFunction>("return function(self, cmd, bytes) self[#self + 1] = cmd .. ':' .. #bytes end"), self);
            CSNetData.data = Encoding.UTF8.GetBytes(lua.DoString<string>("return string.char(10, 3) .. 'abc' .. string.char(18, 3) .. '1.0'"));
            sm.SendLuaMessage(1, NetWorld.Cmd("ChatShakeReq"));
            n.Until(() => lua.DoString<int>("return #got") == 2);
            Assert.Equal("abc 1.0", n.server.received.OfType<Chat.ChatShakeReq>().Select(r => r.Token + " " + r.Version).Single());
            Assert.Equal(NetWorld.Cmd("ChatShakeRsp") + ":2", lua.DoString<string>("return got[2]"));
        }
    }
}
