using LuaInterface;

namespace cs
{
    /// <summary>
    /// A source of logic frames for D2BattleMain: frames from the battle server (FrameSyncManager)
    /// or from its own clock (FrameLocalManager). Times are whole milliseconds.
    /// </summary>
    public interface IFrameManager
    {
        void SetFrameUpdateCallback(LuaFunction a_func, LuaTable a_table);
        void StartFrame(object a_param);
        void StopFrame();
        void PauseFrame();
        void RecoveryFrame();
        void SendFrameCommand(FrameCommand a_cmd);
        int GetCurrentFrame();
        void UpdateFrame(int a_nElapsed);
    }
}
