using System.Collections.Generic;
using LuaInterface;

namespace cs
{
    /// <summary>
    /// Runs the frames a server pushes: they are stored by index and executed in order once the
    /// clock (elapsed ms plus m_nTimeOffset) reaches frameIdx * m_nServerFrameTimeStep.
    /// </summary>
    public class FrameSyncManager : IFrameManager
    {
        public enum EState
        {
            Invalid,
            Update,
            Reconnect,
            ReenterBattle,
        }

        public EState state { get { return m_state; } }

        protected EState m_state = EState.Invalid;
        protected int m_nServerFrameTimeStep = 66;
        protected int m_nTimeOffset;
        // Highest frame index received.
        protected int m_nMaxFrameCount;

        int m_nTime;
        int m_nCurrentFrame;
        bool m_bPause;
        readonly FrameUpdateCallback m_callback = new FrameUpdateCallback();
        readonly Dictionary<int, Frame> m_frames = new Dictionary<int, Frame>();
        readonly Stack<Frame> m_framePool = new Stack<Frame>();

        public void SetFrameUpdateCallback(LuaFunction a_func, LuaTable a_table)
        {
            m_callback.Set(a_func, a_table);
        }

        public void StartFrame(object a_param)
        {
            m_nTime = 0;
            m_nCurrentFrame = 0;
            m_bPause = false;
            m_state = EState.Update;
            _OnFrameStart();
        }

        public void StopFrame()
        {
            _OnFrameStop();
            foreach (Frame frame in m_frames.Values)
            {
                _ReleaseFrameObj(frame, true);
            }
            m_frames.Clear();
            m_state = EState.Invalid;
        }

        public void PauseFrame()
        {
            m_bPause = true;
        }

        public void RecoveryFrame()
        {
            m_bPause = false;
        }

        public virtual void SendFrameCommand(FrameCommand a_cmd)
        {
        }

        public int GetCurrentFrame()
        {
            return m_nCurrentFrame;
        }

        public void UpdateFrame(int a_nElapsed)
        {
            if (m_state == EState.Invalid || m_bPause)
            {
                return;
            }

            m_nTime += a_nElapsed;
            Frame frame;
            while ((m_nCurrentFrame + 1) * m_nServerFrameTimeStep <= m_nTime + m_nTimeOffset && m_frames.TryGetValue(m_nCurrentFrame + 1, out frame))
            {
                _ExecuteFrame(frame);
            }
        }

        /// <summary>
        /// Executes every received frame that follows the current one, whatever the clock says.
        /// </summary>
        public void UpdateAllFrames()
        {
            Frame frame;
            while (m_frames.TryGetValue(m_nCurrentFrame + 1, out frame))
            {
                _ExecuteFrame(frame);
            }
        }

        protected virtual void _OnFrameStart()
        {
        }

        protected virtual void _OnFrameStop()
        {
        }

        /// <summary>
        /// Keeps the frames not yet executed (the caller releases the list, not the frames); a
        /// frame already executed or already held goes back to the pool.
        /// </summary>
        protected virtual void _ReceiveFrames(List<Frame> a_frames)
        {
            for (int i = 0; i < a_frames.Count; ++i)
            {
                Frame frame = a_frames[i];
                if (frame.frameIdx <= m_nCurrentFrame || m_frames.ContainsKey(frame.frameIdx))
                {
                    _ReleaseFrameObj(frame, true);
                    continue;
                }
                m_frames.Add(frame.frameIdx, frame);
                if (frame.frameIdx > m_nMaxFrameCount)
                {
                    m_nMaxFrameCount = frame.frameIdx;
                }
            }
        }

        protected Frame _GetFrameObj()
        {
            return m_framePool.Count > 0 ? m_framePool.Pop() : new Frame();
        }

        /// <summary>
        /// a_bClearCommands keeps the frame's command list for reuse, emptied; otherwise it is dropped.
        /// </summary>
        protected void _ReleaseFrameObj(Frame a_frame, bool a_bClearCommands)
        {
            if (a_bClearCommands && a_frame.commands != null)
            {
                a_frame.commands.Clear();
            }
            else
            {
                a_frame.commands = null;
            }
            m_framePool.Push(a_frame);
        }

        /// <summary>
        /// The last frame of the unbroken run of frames from the current one on.
        /// </summary>
        protected int _GetMaxValidFrameCount()
        {
            int n = m_nCurrentFrame;
            while (m_frames.ContainsKey(n + 1))
            {
                ++n;
            }
            return n;
        }

        void _ExecuteFrame(Frame a_frame)
        {
            m_frames.Remove(a_frame.frameIdx);
            m_nCurrentFrame = a_frame.frameIdx;
            try
            {
                m_callback.Call(a_frame);
            }
            finally
            {
                _ReleaseFrameObj(a_frame, true);
            }
        }
    }
}
