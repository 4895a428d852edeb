/*
 * Exercises SocketManager's per-type callbacks against the in-process server. Socket type 1
 * connects, loses the server halfway through a frame, and reconnects. Socket type 2 targets a port
 * with no listener, so its connect fails and its reconnect gives up after repeated attempts. The
 * wait overlay's open and close events are recorded throughout.
 */
using System.Collections.Generic;
using cs;
using Xunit;

public class ConnectionTests
{
    [Fact]
    public void ConnectDisconnectAndReconnectReportTheirCallbacks()
    {
        using (NetWorld n = new NetWorld())
        {
            SocketManager sm = Singleton<SocketManager>.Get();
            List<string> gui = NetWorld.RecordWaitGui();
            List<string> got = new List<string>();
            // Both socket types get all four callbacks before any connection starts, so every
            // report lands in the same list.
            foreach (int type in new[] { 1, 2 })
            {
                sm.SetConnectCallback(type, (t, ok) => got.Add(t + " connect " + ok));
                sm.SetDisconnectCallback(type, t => got.Add(t + " disconnect"));
                sm.SetReconnectSuccessCallback(type, t => got.Add(t + " reconnected"));
                sm.SetReconnectFailCallback(type, t => got.Add(t + " reconnect failed"));
            }

            sm.ConnectSocket(1, "127.0.0.1", false, n.server.tcpPort, true);
            n.Until(() => got.Count == 1 && n.server.tcpPeers.Length == 1);
            // The server goes away in the middle of a frame; the part must not be glued to the next connection's frames.
            List<int> codes = new List<int>();
            sm.RegisterMsgHandler(NetWorld.Cmd("FightStartRsp"), (cmd, data, len) => codes.Add(CSPacket.Deserialize<Fight.FightStartRsp>(data, 0, len).Code));
            // Only the first 6 bytes of the frame are sent before the drop. After reconnecting,
            // the single handled code must be 2, which shows the fragment was discarded.
            n.server.tcpPeers[0].SendBytes(n.server.Frame(new Fight.FightStartRsp { Code = 1 }), 0, 6);
            System.Threading.Thread.Sleep(50);
            n.server.tcpPeers[0].Drop();
            n.Until(() => got.Count == 2);
            sm.ReconnectSocket(1);
            n.Until(() => got.Count == 3 && n.server.tcpPeers.Length == 1);
            n.server.PushTcp(new Fight.FightStartRsp { Code = 2 });
            n.Until(() => codes.Count == 1);
            Assert.Equal(2, codes[0]);
            Assert.Equal(new[] { "1 connect True", "1 disconnect", "1 reconnected" }, got);

            got.Clear();
            // FreePort gives a port nothing listens on, so the connect callback reports False.
            sm.ConnectSocket(2, "127.0.0.1", false, GameServer.GameServer.FreePort());
            n.Until(() => got.Count == 1);
            sm.ReconnectSocket(2);
            // At 0.25 s of game time per tick, the 5 s wall-clock limit in Until still allows well
            // over the 4 s the retries need.
            float time = n.Until(() => got.Count == 2, 0.25f);
            Assert.Equal(new[] { "2 connect False", "2 reconnect failed" }, got);
            Assert.True(time >= 4f, "three attempts, 2 s apart");
            // Three open/close pairs, each open closed before the next one opens.
            Assert.Equal(new[] { "open", "close", "open", "close", "open", "close" }, gui);
        }
    }
}
