/*
 * Delivers a reply or a timeout to Lua functions, each paired with an optional self table that Lua
 * receives first. The setters dispose the function and table held before and then store the new
 * ones, and _OnClear passes null to both setters, so clearing releases every Lua reference the
 * handler holds.
 */
using LuaInterface;

namespace cs
{
    public class MessageHandlerLua : MessageHandlerBase
    {
        
        LuaFunction m_onMsgReceived;
        LuaTable m_receivedSelfTable;

        LuaFunction m_onMsgTimeout;
        LuaTable m_timeoutSelfTable;

        /// <summary>
        /// From here on the handler owns the passed references; they are disposed on the next set
        /// or on Clear.
        /// </summary>
        public void SetReceivedCallback(LuaFunction a_func, LuaTable a_self)
        {
            if (m_onMsgReceived != null) {
                m_onMsgReceived.Dispose();
            }
            m_onMsgReceived = a_func;

            if(m_receivedSelfTable != null)
            {
                m_receivedSelfTable.Dispose();
            }
            m_receivedSelfTable = a_self;
        }

        public void SetTimeoutCallback(LuaFunction a_func, LuaTable a_self)
        {
            if (m_onMsgTimeout != null)
            {
                m_onMsgTimeout.Dispose();
            }
            m_onMsgTimeout = a_func;

            if (m_timeoutSelfTable != null)
            {
                m_timeoutSelfTable.Dispose();
            }
            m_timeoutSelfTable = a_self;
        }

        //消息返回(param1,回复信息；param2，回复数据长度)
        public override void HandleMessageReceived(byte[] a_data, int a_nLength)
        {
            // Arguments are pushed in order: the self table when set, then cmd, then a_data with
            // length a_nLength as a Lua buffer, so Lua receives (self, cmd, buffer) or, without a
            // self table, (cmd, buffer).
            if (m_onMsgReceived != null)
            {
                m_onMsgReceived.BeginPCall();

                if(m_receivedSelfTable != null)
                {
                    m_onMsgReceived.PushGeneric<LuaTable>(m_receivedSelfTable);
                }

                m_onMsgReceived.Push(cmd);
                m_onMsgReceived.PushByteBuffer(a_data, a_nLength);
                m_onMsgReceived.PCall();
                m_onMsgReceived.EndPCall();
            }
        }

        //超时处理
        public override void HandleMessageTimeout()
        {
            // Same calling pattern without data: Lua receives (self, cmd) or just (cmd).
            if (m_onMsgTimeout != null)
            {
                m_onMsgTimeout.BeginPCall();

                if (m_timeoutSelfTable != null)
                {
                    m_onMsgTimeout.PushGeneric<LuaTable>(m_timeoutSelfTable);
                }

                m_onMsgTimeout.Push(cmd);

                m_onMsgTimeout.PCall();
                m_onMsgTimeout.EndPCall();
            }
        }

        //重置状态扩展
        protected override void _OnClear()
        {
            SetReceivedCallback(null, null);

            SetTimeoutCallback(null, null);
        }
    }
}
