/*
 * Keeps one websocket connection, sends protobuf messages as base64 text and routes incoming
 * messages to listeners by command number. _OnMessage runs on the socket's thread, decodes each
 * frame and queues a CSNetAck; Tick drains that queue, calls the matching listener, raises
 * onDisconnect once _OnClose has flagged a drop, and drives reconnect attempts. Reconnect only
 * prepares a fresh client and an attempt count; the actual Connect calls happen in later Tick
 * calls. Close unhooks all handlers before closing, so a deliberate close raises no disconnect
 * event.
 */
using WebSocketSharp;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
using LuaInterface;

namespace cs
{
    /// <summary>
    /// One registration per command: the C# action receives the message bytes and the Lua function
    /// receives the whole CSNetAck.
    /// </summary>
    public class WebSocketListener
    {
        private LuaFunction m_resCallBack;
        public int cmd;
        public System.Action<byte[]> action;

        /// <summary>
        /// Assigning disposes the Lua function held before, so setting null releases it; a replaced
        /// function must not be used afterwards.
        /// </summary>
        public LuaFunction OnRespondCallBack
        {
            set
            {
                if (m_resCallBack != null)
                {
                    m_resCallBack.Dispose();
                    m_resCallBack = null;
                }

                m_resCallBack = value;

            }
            get
            {
                return m_resCallBack;
            }
        }
    }

    public class CSWebSocket : Singleton<CSWebSocket>,IUpdate
    {
        WebSocket m_client;

        /// <summary>
        /// Holds at most one entry per cmd, since both AddListener overloads update an existing
        /// entry instead of adding another.
        /// </summary>
        List<WebSocketListener> m_listListener = new List<WebSocketListener>();

        /// <summary>
        /// Decoded messages wait here until the next Tick dispatches them; messages for commands
        /// without a listener are dropped there.
        /// </summary>
        Queue<CSNetAck> m_ackqueue = new Queue<CSNetAck>();

        //重连成功回调事件
        UnityEvent m_onReconnectSuccess = new UnityEvent();
        //重连失败回调事件
        UnityEvent m_onReconnectFail = new UnityEvent();
        //断开连接回调事件
        UnityEvent m_onDisconnect = new UnityEvent();
        //断开连接标志
        bool m_bDisconnected;
        //断开连接回调标志
        bool m_bDisconnectedCallbackDirty;
        //重连时间
        float m_fReconnectTime;
        //重连次数
        int m_nReconnectCount;

        /// <summary>
        /// Last address passed to Connect; Reconnect does nothing while it is null or empty.
        /// </summary>
        string m_strAddr;

        public UnityEvent onReconnectSuccess
        {
            get
            {
                return m_onReconnectSuccess;
            }
        }

        public UnityEvent onReconnectFail
        {
            get
            {
                return m_onReconnectFail;
            }
        }

        public UnityEvent onDisconnect
        {
            get
            {
                return m_onDisconnect;
            }
        }

        //连接websocket
        public void Connect(string a_addr) {
            // Stores the address for Reconnect and clears the disconnected flag so the next close
            // is reported again. Any exception, including one from Connect, is logged and not
            // rethrown.
            try
            {
                m_strAddr = a_addr;
                m_bDisconnected = false;
                m_client = new WebSocket(m_strAddr);
                m_client.OnOpen += _OnOpen;
                m_client.OnMessage += _OnMessage;
                m_client.OnClose += _OnClose;
                m_client.OnError += _OnError;
                m_client.Connect();
            }
            catch (System.Exception e)
            {
                Logger.Error("WebSocket连接异常：" + e.Message);
            }
        }

        //重新连接websocket
        public void Reconnect()
        {
            // Close first drops the old client and its handlers. The new client is not connected
            // here: three attempts are armed, the first after 0.1 seconds of Tick time and the
            // rest 0.5 seconds apart. m_bDisconnected is left as is, so further closes add no
            // second disconnect callback until an attempt succeeds.
            Close();

            if (string.IsNullOrEmpty(m_strAddr))
            {
                return;
            }

            m_nReconnectCount = 3;
            m_fReconnectTime = 0.1f;

            m_client = new WebSocket(m_strAddr);
            m_client.OnOpen += _OnOpen;
            m_client.OnMessage += _OnMessage;
            m_client.OnClose += _OnClose;
            m_client.OnError += _OnError;

            Logger.LogEx("net", "执行重连");
        }

        //断开连接websocket
        public void Close() {
            // Handlers are removed before Close so the closing client cannot reach _OnClose or
            // _OnMessage, and a deliberate close raises no onDisconnect. With m_client null, Tick
            // also stops any pending reconnect attempts.
            try
            {
                if(m_client!=null)
                {
                    m_client.OnOpen -= _OnOpen;
                    m_client.OnMessage -= _OnMessage;
                    m_client.OnClose -= _OnClose;
                    m_client.OnError -= _OnError;
                    m_client.Close();
                    m_client = null;
                }

            }
            catch (System.Exception e)
            {
                Logger.Error("WebSocket断开连接异常：" + e.Message);
            }
        }

        //发送websocket消息
        [NoToLua]
        public void Send<T>(T msg)
        {
            // When the socket is not open the message is logged as failed and dropped, not queued.
            // The protobuf bytes go out base64-encoded as a text frame, matching the base64 decode
            // in _OnMessage.
            if (m_client != null && m_client.ReadyState == WebSocketState.Open)
            {
                byte[] bytedata = CSPacket.Serialize(msg);//序列化
                string base64String = System.Convert.ToBase64String(bytedata);
                m_client.Send(base64String);
            }
            else
            {
                Logger.Error("发送消息失败，websocket无连接");
            }
        }

        /// <summary>
        /// Same as Send&lt;T&gt;, but serialized by the runtime type of msg.
        /// </summary>
        [NoToLua]
        public void Send(object msg)
        {
            if (m_client != null && m_client.ReadyState == WebSocketState.Open)
            {
                byte[] bytedata = CSPacket.Serialize(msg);//序列化
                string base64String = System.Convert.ToBase64String(bytedata);
                m_client.Send(base64String);
            }
            else
            {
                Logger.Error("发送消息失败，websocket无连接");
            }
        }

        /// <summary>
        /// Sends the bytes already held in CSNetData.data, base64-encoded, with no serialization
        /// step; same open-socket check as Send.
        /// </summary>
        public void SendLuaMessage()
        {
            if (m_client != null && m_client.ReadyState == WebSocketState.Open)
            {
                string base64String = System.Convert.ToBase64String(CSNetData.data);
                m_client.Send(base64String);
            }
            else
            {
                Logger.Error("websocket 发送lua消息失败，网络并没有连接");
            }
        }

        //添加监听
        [NoToLua]
        public void AddListener(int cmd, System.Action<byte[]> action)
        {
            // Replaces the C# action of an existing entry for cmd and keeps its Lua function;
            // otherwise adds a new entry. Tick dispatches only to cmd values above 0.
            int n = m_listListener.FindIndex((value) => { return value.cmd == cmd; });
            if (n >= 0)
            {
                m_listListener[n].cmd = cmd; ;
                m_listListener[n].action = action;
            }
            else
            {
                WebSocketListener wslister = new WebSocketListener();
                wslister.cmd = cmd;
                wslister.action = action;

                m_listListener.Add(wslister);
            }
        }

        /// <summary>
        /// Replaces only the Lua function of an existing entry; the OnRespondCallBack setter
        /// disposes the one it replaces.
        /// </summary>
        public void AddListener(int cmd, LuaFunction action)
        {
            int n = m_listListener.FindIndex((value) => { return value.cmd == cmd; });
            if (n >= 0)
            {
                m_listListener[n].cmd = cmd; ;
                m_listListener[n].OnRespondCallBack = action;

            }
            else
            {
                WebSocketListener wslister = new WebSocketListener();
                wslister.cmd = cmd;
                wslister.OnRespondCallBack = action;

                m_listListener.Add(wslister);
            }
        }

        //移除监听
        public void RemoveListener(int cmd)
        {
            // Nulling OnRespondCallBack disposes the Lua function before the entry is dropped; an
            // unknown cmd is only logged.
            int n = m_listListener.FindIndex((value) => { return value.cmd == cmd; });
            if (n >= 0)
            {
                m_listListener[n].cmd = -1;
                m_listListener[n].action = null;
                m_listListener[n].OnRespondCallBack = null;

                m_listListener.RemoveAt(n);
            }
            else
            {
                Logger.Error("不存在cmd={0}的监听", cmd);
            }
        }

        [NoToLua]
        public void Tick(float a_fElapsed) {

            // The lock covers the whole loop, so listener callbacks run while it is held and
            // _OnMessage waits to enqueue until dispatch ends.
            lock (m_ackqueue)
            while (m_ackqueue.Count > 0)
            {
                CSNetAck ack = m_ackqueue.Dequeue();

                // Only the first entry with this cmd is used; an ack with no matching entry is
                // discarded.
                int n = m_listListener.FindIndex((value) => { return value.cmd == ack.Cmd; });

                if (n >= 0)
                {
                    WebSocketListener wsListener = m_listListener[n];

                    // The C# action and the Lua function both fire when both are set; entries with
                    // cmd 0 or less, such as the -1 that RemoveListener sets, never fire.
                    if (wsListener.action != null && wsListener.cmd > 0)
                    {
                        wsListener.action(ack.data);
                    }

                    if (wsListener.OnRespondCallBack != null && wsListener.cmd > 0)
                    {
                        wsListener.OnRespondCallBack.Call<CSNetAck>(ack);
                    }

                }
            }

            //处理断开连接
            if (m_bDisconnectedCallbackDirty)
            {
                // Runs on the thread that calls Tick, not on the socket thread where _OnClose set
                // the flag.
                m_onDisconnect.Invoke();
                Logger.LogEx("net", "执行断线回调");
                m_bDisconnectedCallbackDirty = false;
            }

            //处理重连
            if (m_client != null && m_nReconnectCount > 0)
            {
                // Worked through: after Reconnect the timer is 0.1, so the first Connect happens
                // once more than 0.1 s has elapsed; the timer then resets to 0.5 and the count
                // goes 3, 2, 1, 0. If the third attempt is not open, onReconnectFail fires once
                // and attempts stop.
                m_fReconnectTime -= a_fElapsed;
                if (m_fReconnectTime < 0)
                {
                    m_fReconnectTime = 0.5f;
                    m_nReconnectCount--;

                    m_client.Connect();
                    // ReadyState is read right after Connect returns; success clears the count,
                    // the timer and both disconnect flags so a later close is reported again.
                    if (m_client.ReadyState == WebSocketState.Open)
                    {
                        Logger.LogEx("net", "重连成功");
                        m_nReconnectCount = 0;
                        m_fReconnectTime = 0;
                        m_bDisconnected = false;
                        m_bDisconnectedCallbackDirty = false;
                        m_onReconnectSuccess.Invoke();
                    }
                    else if (m_nReconnectCount <= 0)
                    {
                        Logger.LogEx("net", "重连失败");
                        m_onReconnectFail.Invoke();
                    }
                }
            }

        }

        protected override void _Initialize()
        {
            m_client = null;
        }

        protected override void _Clear()
        {
            // Only closes the connection; listeners and queued acks are kept.
            Close();
        }

        private void _OnOpen(object sender, System.EventArgs e)
        {
            Logger.LogEx("net", "websocket打开");
        }

        /// <summary>
        /// Runs on the socket thread, so it only sets flags and Tick raises onDisconnect. The guard
        /// reports repeated closes once, until Connect or a successful reconnect resets
        /// m_bDisconnected.
        /// </summary>
        private void _OnClose(object sender, CloseEventArgs e)
        {
            Logger.LogEx("net", "websocket关闭");

            if(!m_bDisconnected)
            {
                m_bDisconnectedCallbackDirty = true;
                m_bDisconnected = true;
            }
        }

        private void _OnError(object sender, ErrorEventArgs e)
        {
            Logger.Error("websocket错误:" + e.Message);
        }

        /// <summary>
        /// Frames arriving while the state is not open are ignored. The raw bytes are read as text
        /// with Encoding.Default and decoded from base64; the result is parsed as Logic.Cmd only to
        /// read its cmd, while ack.data keeps the full decoded message for listeners to parse. A
        /// frame that is not base64 throws here on the socket thread and nothing is queued.
        /// </summary>
        private void _OnMessage(object sender, MessageEventArgs e)
        {
            if (m_client.ReadyState == WebSocketState.Open)
            {            
                string base64String = System.Text.Encoding.Default.GetString(e.RawData);

                byte[] reqdata = System.Convert.FromBase64String(base64String);

                Logic.Cmd req = CSPacket.Deserialize<Logic.Cmd>(reqdata, 0, reqdata.Length);

                CSNetAck ack = new CSNetAck(req.cmd);

                Logger.LogEx("net", "收到消息：{0}", req.cmd);

                ack.data = reqdata;
                // The queue is filled on the socket thread and read in Tick on the main thread, both
                // under its lock.
                lock (m_ackqueue)
                {
                    m_ackqueue.Enqueue(ack);
                }
            }
        }
    }
}
