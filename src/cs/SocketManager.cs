/*
 * Owns one Socket per server type and routes received messages to handlers keyed by command id.
 * _GetSocket creates sockets on first use, and Tick drives each socket's Tick, which calls back
 * into HandleMsg for every queued message, before it checks handler timeouts. Handlers are pooled
 * objects of two kinds, one holding C# delegates and one holding Lua functions, with at most one
 * per command: WaitMsg adds a one-shot handler that is removed after its message or its timeout,
 * and RegisterMsgHandler adds a resident one. Modal handlers and modal connects post
 * WaitServerGuiOpen when they start and WaitServerGuiClose when they end.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;

/***********************************************************
** desc Socket管理类
***********************************************************/

namespace cs
{
    public class SocketManager : Singleton<SocketManager>, IUpdate
    {
        /// <summary>
        /// Entries are added by _GetSocket and removed only by RemoveSocket or _Clear.
        /// </summary>
        Dictionary<int, Socket>                 m_dictSocket;                        // 已创建的socket字典
        /// <summary>
        /// Holds one handler per command id: RegisterMsgHandler replaces an existing one, while
        /// WaitMsg refuses a duplicate.
        /// </summary>
        Dictionary<int, MessageHandlerBase>     m_dictMsgHandlers = new Dictionary<int, MessageHandlerBase>();
        ObjectPool<MessageHandlerNormal>        m_poolMsgHandlerNormal;              // 消息处理体对象池
        ObjectPool<MessageHandlerLua>           m_poolMsgHandlerLua;

        /// <summary>
        /// 连接socket
        /// </summary>
        /// <param name="a_serverType">服务器类型,由服务器分配的</param>
        /// <param name="a_addr">ip或域名</param>
        /// <param name="a_port">端口</param>
        public void ConnectSocket(int a_serverType, string a_addr, bool a_bDomainName, int a_port, bool a_bModal = false)
        {
            // Rejects an empty address or a port of 0 or less. The Close before Connect is needed
            // because Socket._InitSocket builds nothing while an old socket exists, and it also
            // drops any half-received frame. bModal is set after Connect, but connect results
            // reach the callbacks only in a later Tick, which is where bModal is read.
            if (a_addr.Length > 0 && a_port > 0)
            {
                Socket socket = _GetSocket(a_serverType);
                socket.Close();
                socket.Connect(a_addr, a_bDomainName, a_port, false);
                socket.bModal = a_bModal;
                if (socket.bModal)
                    Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiOpen", string.Format("connect socket{0} {1} {2} {3}", a_serverType, a_addr, a_bDomainName, a_port));
            }
            else
            {
                Logger.Error("socket的地址或端口无效");
            }
        }

        /// <summary>
        /// 尝试重新连接
        /// </summary>
        public void ReconnectSocket(int a_serverType)
        {
            Socket socket = null;
            // Unknown server types are ignored here rather than created, unlike the callback
            // setters.
            m_dictSocket.TryGetValue(a_serverType, out socket);
            if (socket != null)
            {
                socket.Reconnect();
            }
        }

        /// <summary>
        /// 移除socket
        /// </summary>
        public void RemoveSocket(int a_serverType)
        {
            Socket socket = null;
            // Closing before removal shuts the OS socket; the callbacks set on that Socket object
            // are dropped along with it.
            if (m_dictSocket.TryGetValue(a_serverType, out socket))
            {
                socket.Close();
                m_dictSocket.Remove(a_serverType);
            }
        }

        /// <summary>
        /// 发送消息, 非lua消息接口
        /// </summary>
        [NoToLuaAttribute]
        public void SendMsg<T>(int a_serverType, int a_nCmd, T msg)
        {
            // Sending never creates a socket; an unknown server type is only logged.
            Socket socket = null;
            if (m_dictSocket.TryGetValue(a_serverType, out socket))
            {
                socket.SendMsg(a_nCmd, msg);
            }
            else
            {
                Logger.Error("1socket 发送lua消息{0}失败，服务器类型{1}不存在", a_nCmd, a_serverType);
            }
        }

        [NoToLuaAttribute]
        public void SendMsg(int a_serverType, int a_nCmd, object msg)
        {
            Socket socket = null;
            if (m_dictSocket.TryGetValue(a_serverType, out socket))
            {
                socket.SendMsg(a_nCmd, msg);
            }
            else
            {
                Logger.Error("2socket 发送lua消息{0}失败，服务器类型{1}不存在", a_nCmd, a_serverType);
            }
        }

        /// <summary>
        /// 发送只有消息头的lua消息
        /// </summary>
        public void SendLuaMessage(int a_serverType, int a_nCmd)
        {
            Socket socket = null;
            if (m_dictSocket.TryGetValue(a_serverType, out socket))
            {
                socket.SendLuaMessage(a_nCmd);
            }
            else
            {
                Logger.Error("SendLuaMessagesocket 发送lua消息{0}失败，服务器类型{1}不存在", a_nCmd, a_serverType);
            }
        }


        #region --------------- 等待消息相关 ---------------

        /// <summary>
        /// 等待收到服务器消息后执行处理（非lua消息接口）。等到收到消息即默认取消监听，可以通过设定时间限制
        /// </summary>
        [NoToLuaAttribute]
        public void WaitMsg(int a_nCmd, System.Action<int, byte[], int> a_onReceived, float a_fTimeOut = 0, System.Action<int> a_onTimeOut = null)
        {
            // Adds a one-shot, modal wait. Adding it posts WaitServerGuiOpen, and its removal
            // after the message, a timeout or CancelWaitMsg posts the close. A timeout of 0
            // disables the timeout, because Tick counts only handlers with a positive limit. Any
            // existing handler for the command, resident ones included, makes the call fail with
            // only a log.
            if (m_dictMsgHandlers.ContainsKey(a_nCmd))
            {
                Logger.Error("等待消息错误，消息{0}已经存在消息处理", a_nCmd);
                return;
            }

            MessageHandlerNormal handler = m_poolMsgHandlerNormal.Get();
            handler.cmd = a_nCmd;
            handler.onMsgReceived = a_onReceived;
            handler.timeLimit = a_fTimeOut;
            handler.onMsgTimeout = a_onTimeOut;
            handler.keepWait = false;
            handler.isModal = true;         // 引起loading模式

            _AddMsgHandler(handler);
        }

        /// <summary>
        /// 等待收到服务器消息后执行处理，lua接口。等到收到消息即默认取消监听，可以通过设定时间限制
        /// </summary>
        /// <param name="a_nCmd"></param>
        /// <param name="a_onReceived"></param>
        /// <param name="a_fTimeOut">单位秒</param>
        public void WaitMsg(int a_nCmd, LuaFunction a_onReceived, LuaTable a_receivedSelf = null,
            float a_fTimeOut = 0, LuaFunction a_onTimeOut = null, LuaTable a_timeoutSelf = null)
        {
            // Follows the same rules as the delegate overload, but takes the handler from the Lua
            // pool.
            if (m_dictMsgHandlers.ContainsKey(a_nCmd))
            {
                Logger.Error("等待消息错误，消息{0}已经存在消息处理", a_nCmd);
                return;
            }

            MessageHandlerLua handler = m_poolMsgHandlerLua.Get();
            handler.cmd = a_nCmd;
            handler.SetReceivedCallback(a_onReceived, a_receivedSelf);
            handler.timeLimit = a_fTimeOut;
            handler.SetTimeoutCallback(a_onTimeOut, a_timeoutSelf);
            handler.keepWait = false;
            handler.isModal = true;         // 引起loading模式

            _AddMsgHandler(handler);
        }

        /// <summary>
        /// 取消等待服务器消息, 不执行对应的消息处理函数
        /// </summary>
        public void CancelWaitMsg(int a_nCmd)
        {
            // Removes whatever handler holds the command, resident ones included.
            _RemoveMsgHandler(a_nCmd);
        }

        /// <summary>
        /// 处理接受到的消息
        /// </summary>
        public void HandleMsg(SocketMessage a_msg)
        {
            // Called from Socket.Tick for each queued message; a message with no handler is
            // dropped without a log. The array passed can be longer than the message, so handlers
            // have to use the count, and the array is reused once this returns. A one-shot handler
            // is removed only after its callback, so a WaitMsg for the same command made inside
            // that callback fails.
            MessageHandlerBase msgHandler = null;
            m_dictMsgHandlers.TryGetValue(a_msg.cmd, out msgHandler);
            if (msgHandler != null)
            {
                msgHandler.HandleMessageReceived(a_msg.data.data, a_msg.data.dataCount);

                if (!msgHandler.keepWait)
                {
                    _RemoveMsgHandler(a_msg.cmd);
                }
            }
        }
        #endregion


        #region --------------- 注册长驻消息处理 ---------------

        /// <summary>
        /// 注册消息处理（非lua消息接口） -- 长驻
        /// <param name="a_nCmd">消息ID</param>
        /// </summary>
        [NoToLuaAttribute]
        public void RegisterMsgHandler(int a_nCmd, System.Action<int, byte[], int> a_onReceived)
        {
            // Removing first releases any old handler to its pool and closes its wait UI if it was
            // modal, so a Register can replace a pending WaitMsg.
            _RemoveMsgHandler(a_nCmd);

            MessageHandlerNormal handler = m_poolMsgHandlerNormal.Get();
            handler.cmd = a_nCmd;
            handler.onMsgReceived = a_onReceived;
            handler.keepWait = true;
            handler.isModal = false;

            _AddMsgHandler(handler);
        }

        /// <summary>
        /// 注册消息处理（lua消息接口） -- 长驻
        /// </summary>
        public void RegisterMsgHandler(int a_nCmd, LuaFunction a_onReceived, LuaTable a_self = null, int a_nGroupID = 0)
        {
            _RemoveMsgHandler(a_nCmd);

            MessageHandlerLua handler = m_poolMsgHandlerLua.Get();
            handler.cmd = a_nCmd;
            handler.SetReceivedCallback(a_onReceived, a_self);
            handler.keepWait = true;
            handler.isModal = false;
            // UnRegisterMsgHandlers removes all handlers with a given group id together; calls
            // that pass no id all share group 0.
            handler.groupID = a_nGroupID;

            _AddMsgHandler(handler);
        }
        #endregion


        #region --------------- 注销长驻消息处理 ---------------

        /// <summary>
        /// 注销消息处理
        /// </summary>
        public void UnRegisterMsgHandler(int a_nCmd)
        {
            _RemoveMsgHandler(a_nCmd);
        }

        /// <summary>
        /// 注销消息处理
        /// 根据消息组id对消息处理进行注销
        /// </summary>
        public void UnRegisterMsgHandlers(int a_nGroupID)
        {
            // Matches are collected first and removed afterwards, because removing from a
            // Dictionary while enumerating it throws. Each match closes its wait UI if it was
            // modal, then leaves the dictionary and goes back to the pool of its own type.
            List<MessageHandlerBase> listRemoveHandler = ListPool<MessageHandlerBase>.Get();
            MessageHandlerBase msgHandler = null;
            var etor = m_dictMsgHandlers.GetEnumerator();
            while(etor.MoveNext())
            {
                msgHandler = etor.Current.Value;
                if (msgHandler != null && msgHandler.groupID == a_nGroupID)
                {
                    listRemoveHandler.Add(msgHandler);
                }
            }

            for (int nIndex = 0; nIndex < listRemoveHandler.Count; ++nIndex)
            {
                msgHandler = listRemoveHandler[nIndex];
                if (msgHandler.isModal)
                {
                    Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("UnRegisterMsgHandlers groupID:{0} msgID:{1} ", a_nGroupID, msgHandler.cmd));
                    msgHandler.isModal = false;
                }
                m_dictMsgHandlers.Remove(msgHandler.cmd);

                MessageHandlerLua lhandler = msgHandler as MessageHandlerLua;
                if (lhandler != null)
                {
                    m_poolMsgHandlerLua.Release(lhandler);
                }

                MessageHandlerNormal nhandler = msgHandler as MessageHandlerNormal;
                if (nhandler != null)
                {
                    m_poolMsgHandlerNormal.Release(nhandler);
                }
            }

            ListPool<MessageHandlerBase>.Release(listRemoveHandler);
        }
        #endregion        



        #region --------------- socket状态回调设置 ---------------

        /// <summary>
        /// 设置指定服务器类型的连接回调
        /// </summary>
        [NoToLuaAttribute]
        public void SetConnectCallback(int a_serverType, System.Action<int, bool> a_action)
        {
            // _GetSocket creates the socket for a new type, so callbacks can be set before
            // ConnectSocket, and they persist across later connects because the same object is
            // reused. Both branches install lambdas that close the wait UI for a modal connect, so
            // a null action drops only the user notification. The lambdas capture sk and read
            // bModal when they run.
            var sk = _GetSocket(a_serverType);
            if (sk != null)
            {
                if(a_action != null)
                {
                    sk.onConnectSuccess = () =>
                    {
                        if (sk.bModal)
                            Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("socket:{0} connect success", a_serverType));
                        a_action.Invoke(a_serverType, true);
                    };

                    sk.onConnectFail = () =>
                    {
                        if (sk.bModal)
                            Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("socket:{0} connect fail", a_serverType));
                        a_action.Invoke(a_serverType, false);
                    };
                }
                else
                {
                    sk.onConnectSuccess = () =>
                    {
                        if (sk.bModal)
                            Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("socket:{0} connect success", a_serverType));
                    };

                    sk.onConnectFail = () =>
                    {
                        if (sk.bModal)
                            Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("socket:{0} connect fail", a_serverType));
                    };
                }
            }
        }

        /// <summary>
        /// 设置指定服务器类型的断开回调
        /// </summary>
        [NoToLuaAttribute]
        public void SetDisconnectCallback(int a_serverType, System.Action<int> a_action)
        {
            // Unlike the connect setter, a null action here clears the callback.
            var sk = _GetSocket(a_serverType);
            if (sk != null)
            {
                if (a_action != null)
                {
                    sk.onDisconnect = () =>
                    {
                        a_action.Invoke(a_serverType);
                    };
                }
                else
                {
                    sk.onDisconnect = null;
                }
            }
        }

        [NoToLuaAttribute]
        public void SetReconnectSuccessCallback(int a_serverType, System.Action<int> a_action)
        {
            // A null action clears the reconnect-success callback; Socket.Tick still posts
            // WaitServerGuiClose on success without it.
            var sk = _GetSocket(a_serverType);
            if (sk != null)
            {
                if (a_action != null)
                {
                    sk.onReconnectSuccess = () =>
                    {
                        a_action.Invoke(a_serverType);
                    };
                }
                else
                {
                    sk.onReconnectSuccess = null;
                }
            }
        }


        [NoToLuaAttribute]
        public void SetReconnectFailCallback(int a_serverType, System.Action<int> a_action)
        {
            // A null action clears the callback; the final-failure WaitServerGuiClose is still
            // posted by Socket.Tick.
            var sk = _GetSocket(a_serverType);
            if (sk != null)
            {
                if (a_action != null)
                {
                    sk.onReconnectFail = () =>
                    {
                        a_action.Invoke(a_serverType);
                    };
                }
                else
                {
                    sk.onReconnectFail = null;
                }
            }
        }



        /// <summary>
        /// 设置指定服务器类型的连接回调, lua接口
        /// </summary>
        public void SetConnectCallbackLua(int a_serverType, LuaFunction a_action)
        {
            // Same as SetConnectCallback, except the Lua function is called with the server type
            // and a success flag.
            var sk = _GetSocket(a_serverType);
            if (sk != null)
            {
                if (a_action != null)
                {
                    sk.onConnectSuccess = () =>
                    {
                        if (sk.bModal)
                            Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("socket:{0} connect success", a_serverType));
                        a_action.Call(a_serverType, true);
                    };

                    sk.onConnectFail = () =>
                    {
                        if (sk.bModal)
                            Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("socket:{0} connect fail", a_serverType));
                        a_action.Call(a_serverType, false);
                    };
                }
                else
                {
                    sk.onConnectSuccess = () =>
                    {
                        if (sk.bModal)
                            Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("socket:{0} connect success", a_serverType));
                    };

                    sk.onConnectFail = () =>
                    {
                        if (sk.bModal)
                            Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("socket:{0} connect fail", a_serverType));
                    };
                }
            }
        }

        /// <summary>
        /// 设置指定服务器类型的断开回调, lua接口
        /// </summary>
        public void SetDisconnectCallbackLua(int a_serverType, LuaFunction a_action)
        {
            // A null Lua function clears the disconnect callback.
            var sk = _GetSocket(a_serverType);
            if (sk != null)
            {
                if (a_action != null)
                {
                    sk.onDisconnect = () =>
                    {
                        a_action.Call(a_serverType);
                    };
                }
                else
                {
                    sk.onDisconnect = null;
                }
            }
        }
        public void SetReconnectSuccessCallbackLua(int a_serverType, LuaFunction a_action)
        {
            var sk = _GetSocket(a_serverType);
            if (sk != null)
            {
                if (a_action != null)
                {
                    sk.onReconnectSuccess = () =>
                    {
                        a_action.Call(a_serverType);
                    };
                }
                else
                {
                    sk.onReconnectSuccess = null;
                }
            }
        }
        public void SetReconnectFailCallbackLua(int a_serverType, LuaFunction a_action)
        {
            var sk = _GetSocket(a_serverType);
            if (sk != null)
            {
                if (a_action != null)
                {
                    sk.onReconnectFail = () =>
                    {
                        a_action.Call(a_serverType);
                    };
                }
                else
                {
                    sk.onReconnectFail = null;
                }
            }
        }
        #endregion



        /// <summary>
        /// Both loops run over pooled copies. Socket ticks run callbacks that may remove or connect
        /// sockets, and handler callbacks may add or remove handlers, and either change would break
        /// enumeration of the live dictionaries.
        /// </summary>
        public void Tick(float a_fElapsed)
        {
            List<Socket> listSocket = ListPool<Socket>.Get();
            listSocket.AddRange(m_dictSocket.Values);
            for (int nIndex = 0; nIndex < listSocket.Count; ++nIndex)
            {
                listSocket[nIndex].Tick(a_fElapsed);
            }
            ListPool<Socket>.Release(listSocket);

            // 判断消息超时
            List<MessageHandlerBase> listHandler = ListPool<MessageHandlerBase>.Get();
            // Messages are dispatched above before the timeout check, so a one-shot handler whose
            // message and deadline fall in the same Tick gets its message and is already removed
            // by the time its timeout is checked.
            listHandler.AddRange(m_dictMsgHandlers.Values);
            for(int nIndex=0; nIndex<listHandler.Count; ++nIndex)
            {
                MessageHandlerBase handler = listHandler[nIndex];
                // With timeLimit 5 and ticks of 0.1 s, currentWaitTime reaches 5 on the 50th tick
                // and the timeout fires then.
                if(handler.timeLimit > 0)
                {
                    handler.currentWaitTime += a_fElapsed;
                    if(handler.currentWaitTime >= handler.timeLimit)
                    {
                        handler.HandleMessageTimeout();

                        if (!handler.keepWait)
                        {
                            _RemoveMsgHandler(handler.cmd);
                        }
                    }
                }
            }
            ListPool<MessageHandlerBase>.Release(listHandler);
        }

        /// <summary>
        /// Overwrites without releasing an existing entry; every caller either removes the old
        /// entry or rejects the duplicate first.
        /// </summary>
        protected void _AddMsgHandler(MessageHandlerBase a_handler)
        {
            m_dictMsgHandlers[a_handler.cmd] = a_handler;

            if (a_handler.isModal)
            {
                Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiOpen", string.Format("wait socket msg:{0}", a_handler.cmd));
            }
        }

        /// <summary>
        /// A modal handler posts the wait-UI close before it goes back to its pool. The key comes
        /// from the argument, so the dictionary entry is removed after the release.
        /// </summary>
        protected void _RemoveMsgHandler(int a_nCmd)
        {
            MessageHandlerBase handler = null;
            m_dictMsgHandlers.TryGetValue(a_nCmd, out handler);
            if (handler != null)
            {
                if (handler.isModal)
                {
                    Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("cancel socket msg:{0}", handler.cmd));
                    handler.isModal = false;
                }

                MessageHandlerLua lhandler = handler as MessageHandlerLua;
                if (lhandler != null)
                {
                    m_poolMsgHandlerLua.Release(lhandler);
                }

                MessageHandlerNormal nhandler = handler as MessageHandlerNormal;
                if (nhandler != null)
                {
                    m_poolMsgHandlerNormal.Release(nhandler);
                }

                m_dictMsgHandlers.Remove(a_nCmd);
            }
        }

        /// <summary>
        /// Both pools call handler.Clear when a handler is released.
        /// </summary>
        protected override void _Initialize()
        {
            m_dictSocket = new Dictionary<int, Socket>();

            // 对象池
            m_poolMsgHandlerNormal = new ObjectPool<MessageHandlerNormal>(null, new UnityAction<MessageHandlerNormal>((handler) =>
            {
                handler.Clear();
            }), null);

            m_poolMsgHandlerLua = new ObjectPool<MessageHandlerLua>(null, new UnityAction<MessageHandlerLua>((handler) =>
            {
                handler.Clear();
            }), null);

        }

        /// <summary>
        /// Closes every socket before dropping the dictionary; m_dictMsgHandlers is left as it is.
        /// </summary>
        protected override void _Clear()
        {
            var etor = m_dictSocket.GetEnumerator();
            while (etor.MoveNext())
            {
                etor.Current.Value.Close();
                Logger.LogEx("net", "关闭socket{0}", etor.Current.Key);
            }
            m_dictSocket.Clear();
            m_dictSocket = null;

            m_poolMsgHandlerNormal.Clear();
            m_poolMsgHandlerLua.Clear();
        }

        /// <summary>
        /// Creates and registers a Socket for an unknown type, so the result is never null.
        /// </summary>
        Socket _GetSocket(int a_serverType)
        {
            Socket socket = null;
            m_dictSocket.TryGetValue(a_serverType, out socket);
            if(socket == null)  // 没有此类型的socket，则创建
            {
                socket = new Socket();
                socket.serverType = a_serverType;
                m_dictSocket[a_serverType] = socket;
            }
            return socket;
        }
    }
}
