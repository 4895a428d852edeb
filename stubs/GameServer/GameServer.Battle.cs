// Stands in for the game's battle server: gathers the players' commands into numbered frames and pushes one every frame step.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using lockstep.proto;

namespace GameServer
{
    public partial class GameServer
    {
        /// <summary>Milliseconds between two frames.</summary>
        public int frameStep = 66;
        /// <summary>A battle with no client connected for this many frames ends.</summary>
        public int idleFrames = 150;
        readonly Dictionary<string, Battle> m_battles = new Dictionary<string, Battle>();

        /// <summary>The battle of a uniqueKey, or null.</summary>
        public Battle FindBattle(string a_key) { lock (m_battles) { Battle b; return m_battles.TryGetValue(a_key ?? "", out b) ? b : null; } }

        public class Battle
        {
            public readonly string key;
            public readonly List<FrameData> frames = new List<FrameData>();
            readonly List<Peer> m_peers = new List<Peer>();
            readonly List<FrameCmdData> m_pending = new List<FrameCmdData>();
            readonly GameServer m_server;
            Timer m_timer;
            int m_nIdle;

            public Battle(GameServer a_server, string a_key)
            {
                m_server = a_server;
                key = a_key;
                m_timer = new Timer(_Step, null, a_server.frameStep, a_server.frameStep);
            }

            public void Join(Peer a_peer)
            {
                lock (this)
                    if (a_peer != null && !m_peers.Contains(a_peer))
                        m_peers.Add(a_peer);
            }

            public void Add(FrameCmdData a_cmd) { lock (this) m_pending.Add(a_cmd); }

            /// <summary>The frames after a progress number.</summary>
            public FrameData[] After(int a_progress) { lock (this) return frames.Where(f => f.frameSynProcess > a_progress).ToArray(); }

            public void End()
            {
                lock (this)
                {
                    m_timer?.Dispose();
                    m_timer = null;
                }
                lock (m_server.m_battles)
                    m_server.m_battles.Remove(key);
            }

            void _Step(object a_state)
            {
                FrameSynchronizationDataRsp push = new FrameSynchronizationDataRsp();
                Peer[] peers;
                lock (this)
                {
                    if (m_timer == null)
                        return;
                    TcpPeer[] live = m_server.tcpPeers;
                    m_peers.RemoveAll(p => p is TcpPeer && Array.IndexOf(live, p) < 0);
                    m_nIdle = m_peers.Count == 0 ? m_nIdle + 1 : 0;
                    FrameData frame = new FrameData { frameId = frames.Count + 1, frameSynProcess = frames.Count + 1 };
                    frame.frameCmdDatas.AddRange(m_pending);
                    m_pending.Clear();
                    frames.Add(frame);
                    push.frameDatas.Add(frame);
                    peers = m_peers.ToArray();
                }
                if (m_nIdle >= m_server.idleFrames)
                {
                    Console.WriteLine("GameServer: battle '{0}' ends: no client for {1} frames", key, m_nIdle);
                    End();
                    return;
                }
                foreach (Peer p in peers)
                    p.Send(push);
            }
        }

        partial void _AddBattle()
        {
            handlers["SendFrameDataReq"] = (p, m) =>
            {
                SendFrameDataReq req = (SendFrameDataReq)m;
                Battle b = _JoinBattle(p, req.uniqueKey);
                if (req.frameCmdData != null)
                    b.Add(req.frameCmdData);
                return null;
            };
            handlers["ClientLoadCompleteReq"] = (p, m) =>
            {
                _JoinBattle(p, ((Fight.ClientLoadCompleteReq)m).uniqueKey);
                return new Fight.FightStartRsp { Code = 0 };
            };
            handlers["FightEndReq"] = (p, m) =>
            {
                FindBattle(((Fight.FightEndReq)m).uniqueKey)?.End();
                return null;
            };
            handlers["SendLostFrameDataToClientReq"] = _OnLostFrames;
        }

        /// <summary>Finds or starts the battle of a uniqueKey and adds the client to it.</summary>
        Battle _JoinBattle(Peer a_peer, string a_key)
        {
            Battle b;
            lock (m_battles)
            {
                if (!m_battles.TryGetValue(a_key ?? "", out b))
                {
                    b = new Battle(this, a_key ?? "");
                    m_battles.Add(b.key, b);
                    Console.WriteLine("GameServer: battle '{0}' starts, a frame every {1} ms", b.key, frameStep);
                }
            }
            b.Join(a_peer);
            return b;
        }

        /// <summary>Code 1 for a battle it does not run; else the frames after the progress asked for, and the client joins again.</summary>
        object _OnLostFrames(Peer a_peer, object a_req)
        {
            SendLostFrameDataToClientReq req = (SendLostFrameDataToClientReq)a_req;
            SendLostFrameDataToClientRsp rsp = new SendLostFrameDataToClientRsp();
            Battle b = FindBattle(req.uniqueKey);
            if (b == null)
            {
                rsp.Code = 1;
                return rsp;
            }
            b.Join(a_peer);
            FrameData[] lost = b.After(req.frameSynProcess);
            rsp.Code = 0;
            rsp.frameDatas.AddRange(lost);
            rsp.startFrameSynProcess = lost.Length > 0 ? lost[0].frameSynProcess : req.frameSynProcess + 1;
            rsp.endFrameSynProcess = lost.Length > 0 ? lost[lost.Length - 1].frameSynProcess : req.frameSynProcess;
            return rsp;
        }
    }
}
