using System.Collections.Generic;
using LuaInterface;

namespace cs
{
    /// <summary>
    /// One logic frame: its index, the server's progress number and the commands to run in it.
    /// </summary>
    public class Frame
    {
        public int frameIdx;
        public int frameProgress;
        public List<FrameCommand> commands;
    }

    /// <summary>
    /// The Lua frame function and its table: func(table, frameIdx, seat, type, param1, param2, param3, ...),
    /// five numbers per command in order.
    /// </summary>
    public class FrameUpdateCallback
    {
        LuaFunction m_func;
        LuaTable m_table;

        public void Set(LuaFunction a_func, LuaTable a_table)
        {
            if (m_func != null)
            {
                m_func.Dispose();
            }
            if (m_table != null)
            {
                m_table.Dispose();
            }
            m_func = a_func;
            m_table = a_table;
        }

        public void Call(Frame a_frame)
        {
            if (m_func == null)
            {
                return;
            }

            m_func.BeginPCall();
            m_func.Push(m_table);
            m_func.Push(a_frame.frameIdx);
            for (int i = 0; a_frame.commands != null && i < a_frame.commands.Count; ++i)
            {
                FrameCommandData data = a_frame.commands[i].Serialization();
                m_func.Push(data.seat);
                m_func.Push(data.type);
                m_func.Push(data.param1);
                m_func.Push(data.param2);
                m_func.Push(data.param3);
            }
            m_func.PCall();
            m_func.EndPCall();
        }
    }
}
