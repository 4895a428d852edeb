/*
 * Delivers a reply or a timeout to C# delegates set through onMsgReceived and onMsgTimeout; a
 * delegate left null is skipped, and _OnClear sets both back to null.
 */
namespace cs
{
    public class MessageHandlerNormal : MessageHandlerBase
    {
        //消息返回回调
        System.Action<int, byte[], int> m_onMsgReceived;
        //消息超时回调
        System.Action<int> m_onMsgTimeout;

        //消息返回(param1,回复信息；param2，回复数据长度)
        public override void HandleMessageReceived(byte[] a_data, int a_nLength)
        {
            // The received delegate gets the command, the data array and its length, e.g. (cmd,
            // buffer, 12) for a 12-byte reply.
            if (onMsgReceived != null)
            {
                onMsgReceived(cmd, a_data, a_nLength);
            }
        }

        //超时处理
        public override void HandleMessageTimeout()
        {
            if (onMsgTimeout != null)
            {
                // The timeout delegate gets only the command number, read from the base cmd
                // property.
                onMsgTimeout(cmd);
            }
        }

        //重置状态扩展
        protected override void _OnClear()
        {
            m_onMsgReceived = null;
            m_onMsgTimeout = null;
        }

        //消息返回回调
        public System.Action<int, byte[], int> onMsgReceived
        {
            set
            {
                m_onMsgReceived = value;
            }
            get
            {
                return m_onMsgReceived;
            }
        }

        //消息超时回调
        public System.Action<int> onMsgTimeout
        {
            set
            {
                m_onMsgTimeout = value;
            }
            get
            {
                return m_onMsgTimeout;
            }
        }
    }
}
