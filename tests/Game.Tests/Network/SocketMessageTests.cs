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

            // SendMsg<T> and a one-shot wait for its reply (the server returns the role name sent); a second wait on the command
            // is taken only once the first is gone. The second reply is longer than the client's 1 KB reads: its frame comes in parts.
            string[] names = { "s1", new string('s', 3000) };
            List<Logic.LoginDataGetRsp> replies = new List<Logic.LoginDataGetRsp>();
            for (int i = 1; i <= 2; i++)
            {
                sm.WaitMsg(NetWorld.Cmd("LoginDataGetRsp"), (cmd, data, len) => replies.Add(CSPacket.Deserialize<Logic.LoginDataGetRsp>(data, 0, len)));
                sm.SendMsg(1, NetWorld.Cmd("LoginDataGetReq"), new Logic.LoginDataGetReq { Cmd = NetWorld.Cmd("LoginDataGetReq"), roleName = names[i - 1] });
                n.Until(() => replies.Count == i);
            }
            Assert.Equal(names, replies.Select(r => r.roleName));

            List<int> timeouts = new List<int>();
            sm.WaitMsg(NetWorld.Cmd("LogoutRsp"), (cmd, data, len) => { }, 1f, cmd => timeouts.Add(cmd));
            Assert.True(n.Until(() => timeouts.Count == 1) >= 1f);
            for (int i = 0; i < 30; i++) NetWorld.Tick(0.05f);
            Assert.Equal(new[] { NetWorld.Cmd("LogoutRsp") }, timeouts);

            // Two frames in one write to a Lua (self, cmd, bytes) and a C# handler.
            LuaTable self = lua.DoString<LuaTable>("got = {} return got");
            sm.RegisterMsgHandler(NetWorld.Cmd("FightMatchRsp"), lua.DoString<LuaFunction>("return function(self, cmd, bytes) self[#self + 1] = cmd .. ':' .. #bytes end"), self);
            List<int> codes = new List<int>();
            sm.RegisterMsgHandler(NetWorld.Cmd("FightStartRsp"), (cmd, data, len) => codes.Add(CSPacket.Deserialize<Fight.FightStartRsp>(data, 0, len).Code));
            n.server.PushTcp(new Fight.FightMatchRsp { Code = 3 }, new Fight.FightStartRsp { Code = 4 });
            n.Until(() => codes.Count == 1 && lua.DoString<int>("return #got") == 1);
            Assert.Equal(4, codes[0]);
            Assert.Equal(NetWorld.Cmd("FightMatchRsp") + ":2", lua.DoString<string>("return got[1]"));

            // SendLuaMessage sends the bytes Lua left in CSNetData.data (set as its wrap would set them): role name "abc".
            string name = null;
            sm.RegisterMsgHandler(NetWorld.Cmd("LoginDataGetRsp"), (cmd, data, len) => name = CSPacket.Deserialize<Logic.LoginDataGetRsp>(data, 0, len).roleName);
            CSNetData.data = Encoding.UTF8.GetBytes(lua.DoString<string>("return string.char(26, 3) .. 'abc'"));
            sm.SendLuaMessage(1, NetWorld.Cmd("LoginDataGetReq"));
            n.Until(() => name != null);
            Assert.Equal("abc", name);
        }
    }
}
