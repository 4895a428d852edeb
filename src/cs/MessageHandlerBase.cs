/*
 * Abstract base for a handler tied to one command: it stores the command, a time limit, the time
 * waited so far, a group id and keepWait and isModal flags, and leaves delivery of a reply or a
 * timeout to subclasses. Clear puts cmd back to -1 and the three numbers to 0, then calls _OnClear
 * so a subclass can drop its callbacks, which lets one handler be reused for another command.
 */
namespace cs
{
    /// <summary>
    /// 消息器基类
    /// </summary>
    public abstract class MessageHandlerBase
    {
        protected int m_nCmd = -1;
        protected float m_fTimeLimit = 0;
        protected float m_fCurrentWaitTime = 0;
        protected int m_nGroupID = 0;

        public int cmd
        {
            set
            {
                m_nCmd = value;
            }
            get
            {
                return m_nCmd;
            }
        }

        public float timeLimit
        {
            set
            {
                m_fTimeLimit = value;
            }
            get
            {
                return m_fTimeLimit;
            }
        }

        public float currentWaitTime
        {
            set
            {
                m_fCurrentWaitTime = value;
            }
            get
            {
                return m_fCurrentWaitTime;
            }
        }

        public int groupID
        {
            set
            {
                m_nGroupID = value;
            }
            get
            {
                return m_nGroupID;
            }
        }

        /// <summary>
        /// keepWait and isModal are not reset by Clear and keep their values when a handler is
        /// reused.
        /// </summary>
        public bool keepWait { set; get; }

        public bool isModal { set; get; }

        //消息返回(param1,回复信息；param2，回复数据长度)
        public abstract void HandleMessageReceived(byte[] a_data, int a_nLength);

        //超时处理
        public abstract void HandleMessageTimeout();

        //重置状态
        public void Clear() {
            // Resets the base fields, then _OnClear drops the subclass callbacks.
            m_nCmd = -1;
            m_fTimeLimit = 0;
            m_fCurrentWaitTime = 0;
            m_nGroupID = 0;
            _OnClear();
        }

        // 重置状态扩展
        protected abstract void _OnClear();
    }
}
