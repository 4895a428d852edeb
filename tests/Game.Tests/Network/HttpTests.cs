/*
 * Posts protobuf requests through CSHttpServer to the in-process server and checks its success and
 * failure listeners. It covers a token refresh, an authorised request whose reply echoes the role
 * name, and two requests that must fail: one with a forged token and one to a port with nothing
 * listening.
 */
using System.Collections.Generic;
using cs;
using UnityEngine.Networking;
using Xunit;

public class HttpTests
{
    [Fact]
    public void PostGetsTheDecodedReplyOrFails()
    {
        using (NetWorld n = new NetWorld())
        {
            CSHttpServer http = Singleton<CSHttpServer>.Get();
            string port = n.server.httpPort.ToString();
            byte[] reply = null;
            List<string> fails = new List<string>();
            UnityWebRequest req = http.Post("TokenRefreshReq", "127.0.0.1", port, new Logic.TokenRefreshReq { Cmd = NetWorld.Cmd("TokenRefreshReq"), refreshToken = "r" });
            // The listeners are attached after Post returns. The result arrives through the ticks
            // run by Until.
            http.AddListener(req, b => reply = b, e => fails.Add(e));
            n.Until(() => reply != null);
            Logic.TokenRefreshRsp token = CSPacket.Deserialize<Logic.TokenRefreshRsp>(reply, 0, reply.Length);
            // The refreshed access token is expected to be 32 characters long.
            Assert.Equal(32, token.accessToken.Length);

            // The server takes only the tokens it issued, so the header is what it read; it returns the role name sent,
            // whose base64 holds '+' and '/'.
            http.accessToken = token.accessToken;
            reply = null;
            http.AddListener(http.Post("LoginDataGetReq", "127.0.0.1", port, new Logic.LoginDataGetReq { Cmd = NetWorld.Cmd("LoginDataGetReq"), roleName = "r~~~~~~??????" }), b => reply = b, e => fails.Add(e));
            n.Until(() => reply != null || fails.Count > 0);
            Assert.Equal("r~~~~~~??????", CSPacket.Deserialize<Logic.LoginDataGetRsp>(reply, 0, reply.Length).roleName);

            http.accessToken = "forged";
            // The success listener clears reply. If reply is still non-null afterwards, neither
            // logout succeeded. One failure carries the 401 for the forged token, and the other
            // comes from the free port.
            http.AddListener(http.Post("LogoutReq", "127.0.0.1", port, new Logic.LogoutReq()), b => reply = null, e => fails.Add(e));
            http.AddListener(http.Post("LogoutReq", "127.0.0.1", GameServer.GameServer.FreePort().ToString(), new Logic.LogoutReq()), b => reply = null, e => fails.Add(e));
            n.Until(() => fails.Count == 2);
            Assert.Contains(fails, e => e.Contains("401"));
            Assert.NotNull(reply);
        }
    }
}
