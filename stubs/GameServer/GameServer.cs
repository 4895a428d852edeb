// Stands in for the game's servers: decodes what clients send (command id -> name -> message type from Cmd.asset) and answers from it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using ProtoBuf;

namespace GameServer
{
    /// <summary>A connected client that can be pushed to (a TCP or a WebSocket connection).</summary>
    public abstract class Peer
    {
        public abstract void Send(params object[] a_msgs);
        public abstract void Drop();
    }

    public partial class GameServer
    {
        readonly Dictionary<int, string> m_names = new Dictionary<int, string>();
        readonly Dictionary<string, int> m_ids = new Dictionary<string, int>();
        static Dictionary<string, Type> ms_types;
        readonly HashSet<string> m_tokens = new HashSet<string>();

        /// <summary>Answers by message name: (peer or null for HTTP, request) -> reply or null.</summary>
        public readonly Dictionary<string, Func<Peer, object, object>> handlers = new Dictionary<string, Func<Peer, object, object>>();
        public int tcpPort { get; private set; }
        public int httpPort { get; private set; }
        public string filesDir;

        public GameServer(string a_cmdAsset)
        {
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(a_cmdAsset)))
            {
                foreach (JsonElement row in doc.RootElement.GetProperty("m_arrJsonInfos").EnumerateArray())
                {
                    m_names[row.GetProperty("id").GetInt32()] = row.GetProperty("name").GetString();
                    m_ids[row.GetProperty("name").GetString()] = row.GetProperty("id").GetInt32();
                }
            }
            if (ms_types == null)
            {
                Dictionary<string, Type> types = new Dictionary<string, Type>();
                foreach (Type t in typeof(Logic.Cmd).Assembly.GetTypes())
                {
                    if (t.GetCustomAttribute<ProtoContractAttribute>() != null && (!types.ContainsKey(t.Name) || t.Namespace != null))
                        types[t.Name] = t;
                }
                ms_types = types;
            }
            handlers["TokenRefreshReq"] = _OnTokenRefresh;
            _AddBattle();
        }

        /// <summary>The battle server's handlers join here.</summary>
        partial void _AddBattle();

        /// <summary>Ports 0 are replaced by free ones; the WebSocket endpoint and the files share the HTTP port.</summary>
        public void Start(int a_tcpPort, int a_httpPort)
        {
            _StartTcp(a_tcpPort);
            _StartHttp(a_httpPort == 0 ? FreePort() : a_httpPort);
        }

        public void Stop()
        {
            _StopTcp();
            _StopHttp();
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Finds Assets/Media/Main/CustomAsset/Cmd.asset in this folder or one above it.</summary>
        public static string FindCmdAsset(string a_from)
        {
            for (DirectoryInfo d = new DirectoryInfo(a_from); d != null; d = d.Parent)
            {
                string path = Path.Combine(d.FullName, "Assets/Media/Main/CustomAsset/Cmd.asset");
                if (File.Exists(path))
                    return path;
            }
            return null;
        }

        public int CmdId(string a_name) { int id; return m_ids.TryGetValue(a_name, out id) ? id : 0; }

        public string CmdName(int a_cmd) { string name; return m_names.TryGetValue(a_cmd, out name) ? name : null; }

        public static Type MessageType(string a_name) { Type t; return a_name != null && ms_types.TryGetValue(a_name, out t) ? t : null; }

        public static byte[] Serialize(object a_msg)
        {
            MemoryStream ms = new MemoryStream();
            Serializer.NonGeneric.Serialize(ms, a_msg);
            return ms.ToArray();
        }

        /// <summary>Decodes a request by name, logs it and returns the reply (null when there is none).</summary>
        object _Answer(Peer a_peer, string a_name, byte[] a_body)
        {
            Type type = MessageType(a_name);
            if (type == null)
            {
                Console.WriteLine("GameServer: no message type for '{0}'", a_name);
                return null;
            }
            object msg = Serializer.NonGeneric.Deserialize(type, new MemoryStream(a_body));
            Console.WriteLine("GameServer: received {0} ({1} bytes)", a_name, a_body.Length);
            Func<Peer, object, object> handler;
            return handlers.TryGetValue(a_name, out handler) ? handler(a_peer, msg) : Reply(msg);
        }

        /// <summary>The reply type named like the request (XReq -> XRsp), code 0, fields of the same name copied from the request.</summary>
        public static object Reply(object a_req)
        {
            string name = a_req.GetType().Name;
            Type type = name.EndsWith("Req") ? MessageType(name.Substring(0, name.Length - 3) + "Rsp") : null;
            if (type == null)
                return null;
            object rsp = Activator.CreateInstance(type);
            Dictionary<string, PropertyInfo> from = _Members(a_req.GetType());
            foreach (KeyValuePair<string, PropertyInfo> to in _Members(type))
            {
                PropertyInfo src;
                if (to.Key == "code" && to.Value.PropertyType == typeof(int))
                    to.Value.SetValue(rsp, 0);
                else if (from.TryGetValue(to.Key, out src) && src.PropertyType == to.Value.PropertyType && to.Key != "cmd")
                {
                    if (to.Value.SetMethod != null && to.Value.SetMethod.IsPublic)
                        to.Value.SetValue(rsp, src.GetValue(a_req));
                    else if (to.Value.GetValue(rsp) is System.Collections.IList list)
                        foreach (object v in (System.Collections.IList)src.GetValue(a_req))
                            list.Add(v);
                }
            }
            return rsp;
        }

        static Dictionary<string, PropertyInfo> _Members(Type a_type)
        {
            Dictionary<string, PropertyInfo> members = new Dictionary<string, PropertyInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (PropertyInfo p in a_type.GetProperties())
            {
                ProtoMemberAttribute attr = p.GetCustomAttribute<ProtoMemberAttribute>();
                if (attr != null)
                    members[attr.Name ?? p.Name] = p;
            }
            return members;
        }

        object _OnTokenRefresh(Peer a_peer, object a_req)
        {
            Logic.TokenRefreshRsp rsp = new Logic.TokenRefreshRsp { Code = 0, accessToken = Guid.NewGuid().ToString("N"), refreshToken = Guid.NewGuid().ToString("N") };
            lock (m_tokens)
                m_tokens.Add(rsp.accessToken);
            return rsp;
        }

        bool _Authorized(string a_token)
        {
            lock (m_tokens)
                return a_token == null || m_tokens.Contains(a_token);
        }
    }
}
