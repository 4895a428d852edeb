using System.Collections.Generic;
using cs;
using Xunit;

public class WebSocketTests
{
    [Fact]
    public void SentMessagesComeBackToTheirListenerAndServerLossIsReported()
    {
        using (NetWorld n = new NetWorld())
        {
            CSWebSocket ws = Singleton<CSWebSocket>.Get();
            string url = "ws://127.0.0.1:" + n.server.httpPort + "/";
            int cmd = NetWorld.Cmd("sendBottleMessageReq");
            List<string> got = new List<string>();
            int disconnects = 0;
            ws.onDisconnect.AddListener(() => disconnects++);
            ws.AddListener(cmd, b => got.Add(CSPacket.Deserialize<Chat.sendBottleMessageReq>(b, 0, b.Length).Content));
            ws.Connect(url);
            ws.Send(new Chat.sendBottleMessageReq { Cmd = cmd, Content = "hello" });
            n.Until(() => got.Count == 1);
            Assert.Equal("hello", got[0]);

            ws.Close();
            n.Until(() => n.server.wsPeers.Length == 0);
            ws.Connect(url);
            n.server.Stop();
            n.Until(() => disconnects == 1);
        }
    }
}
