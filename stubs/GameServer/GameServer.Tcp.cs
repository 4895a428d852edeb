// Stands in for the game's TCP servers: frames of a 2-byte command id, a 3-byte body length (little-endian) and a protobuf body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GameServer
{
    public partial class GameServer
    {
        TcpListener m_tcp;
        readonly List<TcpPeer> m_tcpPeers = new List<TcpPeer>();

        /// <summary>The TCP clients connected now.</summary>
        public TcpPeer[] tcpPeers { get { lock (m_tcpPeers) return m_tcpPeers.ToArray(); } }

        void _StartTcp(int a_port)
        {
            m_tcp = new TcpListener(IPAddress.Loopback, a_port);
            m_tcp.Start();
            tcpPort = ((IPEndPoint)m_tcp.LocalEndpoint).Port;
            TcpListener tcp = m_tcp;
            new Thread(() => _AcceptTcp(tcp)) { IsBackground = true, Name = "GameServer tcp" }.Start();
        }

        void _StopTcp()
        {
            m_tcp?.Stop();
            m_tcp = null;
            foreach (TcpPeer p in tcpPeers)
                p.Drop();
        }

        void _AcceptTcp(TcpListener a_tcp)
        {
            while (true)
            {
                System.Net.Sockets.Socket s;
                try { s = a_tcp.AcceptSocket(); }
                catch (Exception) { return; }
                TcpPeer peer = new TcpPeer(this, s);
                lock (m_tcpPeers)
                    m_tcpPeers.Add(peer);
                new Thread(peer.Run) { IsBackground = true, Name = "GameServer tcp peer" }.Start();
            }
        }

        /// <summary>Pushes the messages to every TCP client, all frames in one write.</summary>
        public void PushTcp(params object[] a_msgs)
        {
            foreach (TcpPeer p in tcpPeers)
                p.Send(a_msgs);
        }

        public byte[] Frame(object a_msg)
        {
            int cmd = CmdId(a_msg.GetType().Name);
            if (cmd == 0)
                throw new ArgumentException("no command id for " + a_msg.GetType().Name);
            byte[] body = Serialize(a_msg);
            byte[] frame = new byte[5 + body.Length];
            frame[0] = (byte)cmd;
            frame[1] = (byte)(cmd >> 8);
            frame[2] = (byte)body.Length;
            frame[3] = (byte)(body.Length >> 8);
            frame[4] = (byte)(body.Length >> 16);
            body.CopyTo(frame, 5);
            return frame;
        }

        public class TcpPeer : Peer
        {
            readonly GameServer m_server;
            readonly System.Net.Sockets.Socket m_socket;

            public TcpPeer(GameServer a_server, System.Net.Sockets.Socket a_socket)
            {
                m_server = a_server;
                m_socket = a_socket;
            }

            public override void Send(params object[] a_msgs)
            {
                MemoryStream ms = new MemoryStream();
                foreach (object m in a_msgs)
                    ms.Write(m_server.Frame(m));
                SendBytes(ms.ToArray(), 0, (int)ms.Length);
            }

            /// <summary>Writes raw bytes, e.g. a part of a frame.</summary>
            public void SendBytes(byte[] a_data, int a_offset, int a_count)
            {
                lock (this)
                {
                    try { m_socket.Send(a_data, a_offset, a_count, SocketFlags.None); }
                    catch (Exception e) { Console.WriteLine("GameServer: tcp send failed: " + e.Message); }
                }
            }

            /// <summary>Closes the connection cleanly (FIN), as a server shutting a client out does.</summary>
            public override void Drop()
            {
                lock (m_server.m_tcpPeers)
                    m_server.m_tcpPeers.Remove(this);
                try { m_socket.Shutdown(SocketShutdown.Both); } catch (Exception) { }
                m_socket.Close();
            }

            public void Run()
            {
                byte[] head = new byte[5];
                try
                {
                    while (_Read(head))
                    {
                        int cmd = head[0] | head[1] << 8;
                        byte[] body = new byte[head[2] | head[3] << 8 | head[4] << 16];
                        if (!_Read(body))
                            break;
                        string name = m_server.CmdName(cmd);
                        object reply = name != null ? m_server._Answer(this, name, body) : null;
                        if (name == null)
                            Console.WriteLine("GameServer: unknown command {0}", cmd);
                        if (reply != null)
                            Send(reply);
                    }
                }
                catch (Exception e) { Console.WriteLine("GameServer: tcp peer: " + e.Message); }
                lock (m_server.m_tcpPeers)
                    m_server.m_tcpPeers.Remove(this);
                m_socket.Close();
            }

            bool _Read(byte[] a_buf)
            {
                for (int got = 0, n; got < a_buf.Length; got += n)
                {
                    n = m_socket.Receive(a_buf, got, a_buf.Length - got, SocketFlags.None);
                    if (n == 0)
                        return false;
                }
                return true;
            }
        }
    }
}
