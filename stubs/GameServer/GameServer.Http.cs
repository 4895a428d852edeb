// Stands in for the game's HTTP servers (POST /<message name, _ as />, base64 protobuf both ways), its WebSocket server and its resource file host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using ProtoBuf;

namespace GameServer
{
    public partial class GameServer
    {
        HttpListener m_http;
        readonly List<WsPeer> m_wsPeers = new List<WsPeer>();

        public WsPeer[] wsPeers { get { lock (m_wsPeers) return m_wsPeers.ToArray(); } }

        void _StartHttp(int a_port)
        {
            httpPort = a_port;
            m_http = new HttpListener();
            m_http.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", a_port));
            m_http.Start();
            HttpListener http = m_http;
            new Thread(() => _AcceptHttp(http)) { IsBackground = true, Name = "GameServer http" }.Start();
        }

        void _StopHttp()
        {
            foreach (WsPeer p in wsPeers)
                p.Drop();
            m_http?.Close();
            m_http = null;
        }

        void _AcceptHttp(HttpListener a_http)
        {
            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = a_http.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => _Serve(ctx));
            }
        }

        void _Serve(HttpListenerContext a_ctx)
        {
            HttpListenerResponse res = a_ctx.Response;
            try
            {
                if (a_ctx.Request.IsWebSocketRequest)
                {
                    _ServeWebSocket(a_ctx);
                    return;
                }
                if (a_ctx.Request.HttpMethod == "POST")
                    _ServeMessage(a_ctx.Request, res);
                else
                    _ServeFile(a_ctx.Request, res);
            }
            catch (Exception e)
            {
                Console.WriteLine("GameServer: http: " + e.Message);
                // The reply may be gone already (the server stopped, or its headers were sent).
                try { res.StatusCode = 400; } catch (Exception) { }
            }
            try { res.Close(); } catch (Exception) { }
        }

        /// <summary>POST /A/B: the body is base64 of message A_B; the reply is base64 too. A token the server never issued gets 401.</summary>
        void _ServeMessage(HttpListenerRequest a_req, HttpListenerResponse a_res)
        {
            string name = a_req.Url.AbsolutePath.Trim('/').Replace('/', '_');
            string text = new StreamReader(a_req.InputStream, Encoding.UTF8).ReadToEnd();
            if (!_Authorized(a_req.Headers["Authorization"]))
            {
                a_res.StatusCode = 401;
                return;
            }
            if (MessageType(name) == null)
            {
                a_res.StatusCode = 404;
                return;
            }
            object reply = _Answer(null, name, Convert.FromBase64String(text));
            byte[] body = Encoding.UTF8.GetBytes(reply == null ? "" : Convert.ToBase64String(Serialize(reply)));
            a_res.ContentType = "text/plain";
            a_res.ContentLength64 = body.Length;
            a_res.OutputStream.Write(body, 0, body.Length);
        }

        /// <summary>GET/HEAD of a file under filesDir, with a single "bytes=a-b" range.</summary>
        void _ServeFile(HttpListenerRequest a_req, HttpListenerResponse a_res)
        {
            string root = filesDir == null ? null : Path.GetFullPath(filesDir) + Path.DirectorySeparatorChar;
            string path = root == null ? null : Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(a_req.Url.AbsolutePath).TrimStart('/')));
            if (path == null || !path.StartsWith(root) || !File.Exists(path))
            {
                a_res.StatusCode = 404;
                return;
            }
            byte[] data = File.ReadAllBytes(path);
            long from = 0, to = data.Length - 1;
            string range = a_req.Headers["Range"];
            if (range != null && range.StartsWith("bytes="))
            {
                string[] r = range.Substring(6).Split('-');
                from = long.Parse(r[0]);
                if (r[1].Length > 0)
                    to = Math.Min(long.Parse(r[1]), to);
                a_res.StatusCode = 206;
                a_res.Headers["Content-Range"] = string.Format("bytes {0}-{1}/{2}", from, to, data.Length);
            }
            a_res.Headers["Accept-Ranges"] = "bytes";
            a_res.ContentLength64 = Math.Max(0, to - from + 1);
            if (a_req.HttpMethod != "HEAD")
                a_res.OutputStream.Write(data, (int)from, (int)a_res.ContentLength64);
        }

        /// <summary>Pushes the messages to every WebSocket client.</summary>
        public void PushWebSocket(params object[] a_msgs)
        {
            foreach (WsPeer p in wsPeers)
                p.Send(a_msgs);
        }

        /// <summary>
        /// The WebSocket endpoint is a room: each text message is base64 of a message whose tag 1 is its command id;
        /// it is answered with its reply and pushed to every client connected, so it reaches the others' listeners.
        /// </summary>
        void _ServeWebSocket(HttpListenerContext a_ctx)
        {
            WebSocket ws = a_ctx.AcceptWebSocketAsync(null).GetAwaiter().GetResult().WebSocket;
            WsPeer peer = new WsPeer(ws);
            lock (m_wsPeers)
                m_wsPeers.Add(peer);
            byte[] buf = new byte[65536];
            try
            {
                while (ws.State == WebSocketState.Open)
                {
                    MemoryStream ms = new MemoryStream();
                    WebSocketReceiveResult r;
                    do
                    {
                        r = ws.ReceiveAsync(new ArraySegment<byte>(buf), CancellationToken.None).GetAwaiter().GetResult();
                        ms.Write(buf, 0, r.Count);
                    } while (!r.EndOfMessage);
                    if (r.MessageType == WebSocketMessageType.Close)
                        break;
                    try
                    {
                        byte[] body = Convert.FromBase64String(Encoding.UTF8.GetString(ms.ToArray()));
                        string name = CmdName(Serializer.Deserialize<Logic.Cmd>(new MemoryStream(body)).cmd);
                        object reply = name != null ? _Answer(peer, name, body) : null;
                        if (reply != null)
                            peer.Send(reply);
                        if (name != null)
                            PushWebSocket(Serializer.NonGeneric.Deserialize(MessageType(name), new MemoryStream(body)));
                    }
                    catch (Exception e) { Console.WriteLine("GameServer: websocket message: " + e.Message); }
                }
            }
            catch (Exception e) { Console.WriteLine("GameServer: websocket: " + e.Message); }
            lock (m_wsPeers)
                m_wsPeers.Remove(peer);
            peer.Drop();
        }

        public class WsPeer : Peer
        {
            readonly WebSocket m_ws;

            public WsPeer(WebSocket a_ws) { m_ws = a_ws; }

            public override void Send(params object[] a_msgs)
            {
                lock (this)
                {
                    foreach (object m in a_msgs)
                    {
                        byte[] text = Encoding.UTF8.GetBytes(Convert.ToBase64String(Serialize(m)));
                        try { m_ws.SendAsync(new ArraySegment<byte>(text), WebSocketMessageType.Text, true, CancellationToken.None).GetAwaiter().GetResult(); }
                        catch (Exception e) { Console.WriteLine("GameServer: websocket send failed: " + e.Message); }
                    }
                }
            }

            /// <summary>Closes the connection with a close handshake, or aborts it when the client does not answer in a second.</summary>
            public override void Drop()
            {
                try { m_ws.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", new CancellationTokenSource(1000).Token).GetAwaiter().GetResult(); }
                catch (Exception) { }
                m_ws.Abort();
            }
        }
    }
}
