/*
 * Simulates lockstep without a server. Commands passed to SendFrameCommand wait in a list until
 * the clock crosses the next frame boundary. The list then becomes that frame's command set.
 * StartFrame resets the clock, frame counter, pending commands and the record. StopFrame and
 * PauseFrame only stop UpdateFrame from advancing.
 */
using System.Collections.Generic;
using LuaInterface;
using lockstep.proto;

namespace cs
{
    /// <summary>
    /// Runs a battle without a server: a frame every m_nFrameTimeStep ms of its own clock, holding
    /// the commands sent since the previous one; every frame is recorded for GetFramesData.
    /// </summary>
    public class FrameLocalManager : IFrameManager
    {
        int m_nFrameTimeStep = 66;
        int m_nTime;
        int m_nCurrentFrame;
        bool m_bRunning;
        bool m_bPause;
        readonly FrameUpdateCallback m_callback = new FrameUpdateCallback();
        List<FrameCommand> m_commands = new List<FrameCommand>();
        readonly List<FrameData> m_framesData = new List<FrameData>();

        public void SetFrameUpdateCallback(LuaFunction a_func, LuaTable a_table)
        {
            m_callback.Set(a_func, a_table);
        }

        public void StartFrame(object a_param)
        {
            m_nTime = 0;
            m_nCurrentFrame = 0;
            m_commands.Clear();
            m_framesData.Clear();
            m_bPause = false;
            m_bRunning = true;
        }

        public void StopFrame()
        {
            m_bRunning = false;
        }

        public void PauseFrame()
        {
            m_bPause = true;
        }

        public void RecoveryFrame()
        {
            m_bPause = false;
        }

        public void SendFrameCommand(FrameCommand a_cmd)
        {
            m_commands.Add(a_cmd);
        }

        public int GetCurrentFrame()
        {
            return m_nCurrentFrame;
        }

        public void UpdateFrame(int a_nElapsed)
        {
            if (!m_bRunning || m_bPause)
            {
                return;
            }

            m_nTime += a_nElapsed;
            // Catch-up loop: with a step of 66 and the clock at 140 after frame 0, frame 1 (66 <=
            // 140) and frame 2 (132 <= 140) run, and frame 3 waits until 198. m_bRunning is
            // rechecked so a StopFrame from the callback ends the loop.
            while (m_bRunning && (m_nCurrentFrame + 1) * m_nFrameTimeStep <= m_nTime)
            {
                Frame frame = new Frame();
                frame.frameIdx = ++m_nCurrentFrame;
                // With no server, progress simply equals the frame index.
                frame.frameProgress = frame.frameIdx;
                // The pending list moves to the frame and is replaced, not cleared, so the frame
                // keeps its commands and anything sent during the callback lands in the next
                // frame.
                frame.commands = m_commands;
                m_commands = new List<FrameCommand>();
                // The frame is recorded before the callback runs.
                _Record(frame);
                m_callback.Call(frame);
            }
        }

        public List<FrameData> GetFramesData()
        {
            // The live list is returned; the next StartFrame empties it.
            return m_framesData;
        }

        void _Record(Frame a_frame)
        {
            FrameData data = new FrameData();
            data.frameId = a_frame.frameIdx;
            data.frameSynProcess = a_frame.frameProgress;
            for (int i = 0; i < a_frame.commands.Count; ++i)
            {
                FrameCommandData cmd = a_frame.commands[i].Serialization();
                FrameCmdData cmdData = new FrameCmdData();
                cmdData.Seat = cmd.seat;
                cmdData.Type = cmd.type;
                cmdData.Param1 = cmd.param1;
                cmdData.Param2 = cmd.param2;
                cmdData.Param3 = cmd.param3;
                data.frameCmdDatas.Add(cmdData);
            }
            m_framesData.Add(data);
        }
    }
}
