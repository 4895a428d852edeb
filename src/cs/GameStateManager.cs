/*
 * Registers states under the names they report and switches between them by name. The old state
 * may veto the switch from OnLeaveState; otherwise the new state becomes current and gets
 * OnEnterState with the state left. Tick forwards only to the current state. _Clear forgets every
 * state without calling OnLeaveState.
 */
using System.Collections.Generic;

namespace cs
{
    /// <summary>
    /// Keeps the registered states by name and ticks the current one.
    /// </summary>
    public class GameStateManager : Singleton<GameStateManager>, IUpdate
    {
        private Dictionary<string, GameState> m_dictStates = new Dictionary<string, GameState>();
        private GameState m_currState = null;

        public void RegisterState(GameState a_state)
        {
            string strName = a_state.GetName();
            // On a duplicate name the first registered state stays.
            if (m_dictStates.ContainsKey(strName))
            {
                Logger.Error("游戏状态重复注册：{0}", strName);
                return;
            }
            m_dictStates.Add(strName, a_state);
        }

        /// <summary>
        /// The current state is left first; when it refuses (OnLeaveState false) it stays current.
        /// </summary>
        public void SetCurrentState(string a_strName)
        {
            GameState nextState;
            if (!m_dictStates.TryGetValue(a_strName, out nextState))
            {
                Logger.Error("游戏状态未注册：{0}", a_strName);
                return;
            }
            // Asking for the current state again calls neither OnLeaveState nor OnEnterState.
            if (nextState == m_currState)
            {
                return;
            }
            GameState preState = m_currState;
            if (preState != null && !preState.OnLeaveState(nextState))
            {
                Logger.Error("游戏状态{0}不能切换到{1}", preState.GetName(), a_strName);
                return;
            }
            // The new state is current before OnEnterState runs and stays current even when entry
            // fails; the failure is only logged, and Tick keeps ticking it.
            m_currState = nextState;
            if (!nextState.OnEnterState(preState))
            {
                Logger.Error("进入游戏状态失败：{0}", a_strName);
            }
        }

        public void Tick(float a_fElapsed)
        {
            if (m_currState != null)
            {
                m_currState.Tick(a_fElapsed);
            }
        }

        protected override void _Initialize()
        {
        }

        protected override void _Clear()
        {
            m_currState = null;
            m_dictStates.Clear();
        }
    }
}
