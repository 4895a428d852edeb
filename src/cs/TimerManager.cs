namespace cs
{
    /// <summary>
    /// Ticked each frame by GameWorld; no code in the project adds timers to it.
    /// </summary>
    public class TimerManager : Singleton<TimerManager>, IUpdate
    {
        public void Tick(float a_fElapsed)
        {
        }

        protected override void _Initialize()
        {
        }

        protected override void _Clear()
        {
        }
    }
}
