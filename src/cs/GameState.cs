namespace cs
{
    /// <summary>
    /// One state of the game, known to GameStateManager by its name.
    /// </summary>
    public abstract class GameState
    {
        protected GameState()
        {
        }

        public abstract string GetName();

        /// <summary>
        /// a_preState is the state left, null for the first one.
        /// </summary>
        public abstract bool OnEnterState(GameState a_preState);

        public abstract bool OnLeaveState(GameState a_nextState);

        public abstract void Tick(float a_fElapsed);
    }
}
