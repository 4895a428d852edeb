namespace cs
{
    /// <summary>
    /// The wire values of a command (see lockstep.proto.FrameCmdData); type is an EFrameCommandType.
    /// </summary>
    public class FrameCommandData
    {
        public int seat;
        public int type;
        public int param1;
        public int param2;
        public int param3;
    }

    /// <summary>
    /// A player's command inside a frame.
    /// </summary>
    public class FrameCommand
    {
        protected FrameCommandData m_data;

        public FrameCommand(FrameCommandData a_data)
        {
            m_data = a_data;
        }

        public virtual FrameCommandData Serialization()
        {
            return m_data;
        }
    }

    public class FrameCommandFactory : Singleton<FrameCommandFactory>
    {
        public FrameCommand Create(FrameCommandData a_data)
        {
            return new FrameCommand(a_data);
        }

        protected override void _Initialize()
        {
        }

        protected override void _Clear()
        {
        }
    }
}
