/*
 * Connects CSWebSocket to the server's HTTP port. It checks that a sent message comes back to the
 * listener for its command, that sends made with no connection never arrive, and that onDisconnect
 * fires once when the peer is dropped and once when the server stops.
 */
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
            // With no connection (before Connect, after Close) a send is only logged as failed.
            Chat.sendBottleMessageReq lost = new Chat.sendBottleMessageReq { Cmd = cmd, Content = "lost" };
            ws.Send(lost);
            ws.Send((object)lost);
            ws.Connect(url);
            ws.Send(new Chat.sendBottleMessageReq { Cmd = cmd, Content = "hello" });
            // Waiting for exactly one message, and then finding "hello", shows that the two
            // earlier "lost" sends never reached the server.
            n.Until(() => got.Count == 1);
            Assert.Equal("hello", got[0]);

            ws.Close();
            n.Until(() => n.server.wsPeers.Length == 0);
            // The socket was just closed, so this send has no connection to go out on.
            ws.SendLuaMessage();
            ws.Connect(url);
            n.Until(() => n.server.wsPeers.Length == 1);
            n.server.wsPeers[0].Drop();
            n.Until(() => disconnects == 1);
            // A connection made after a lost one reports its own loss.
            ws.Connect(url);
            // The server stops while the new connection is open, and that connection's loss must
            // bring the count to 2.
            n.server.Stop();
            n.Until(() => disconnects == 2);
        }
    }
}
