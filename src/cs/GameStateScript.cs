/*
 * Adapts the GameState interface to a Lua table: each override calls the same-named Lua function
 * with the table itself as first argument, so the Lua side sees it as self. Neighbouring states
 * cross the boundary only as names. Until the table is assigned, every call logs an error and
 * returns an empty name or false.
 */
using LuaInterface;

namespace cs
{
    /// <summary>
    /// cs层游戏状态，对应lua层游戏状态
    /// 使用lua层内实际函数调用，相互层间消息
    /// </summary>
    public class GameStateScript : GameState
    {
        public GameStateScript()
        {
        }

        public LuaTable table
        {
            get { return m_luaTable; }
            set { m_luaTable = value; }
        }

        public override string GetName()
        {
            if (m_luaTable != null)
            {
                return m_luaTable.Invoke<LuaTable, string>("GetName", m_luaTable);
            }

            Logger.Error("游戏状态，没有初始化");
            return string.Empty;
        }

        public override bool OnEnterState(GameState a_preState)
        {
            if (m_luaTable != null)
            {
                // A null previous state reaches Lua as an empty string, not nil; OnLeaveState
                // follows the same rule for the next state.
                return m_luaTable.Invoke<LuaTable, string, bool>("OnEnterState", m_luaTable, a_preState == null ? string.Empty : a_preState.GetName());
            }

            Logger.Error("游戏状态，没有初始化");
            return false;
        }

        public override bool OnLeaveState(GameState a_nextState)
        {
            if (m_luaTable != null)
            {
                return m_luaTable.Invoke<LuaTable, string, bool>("OnLeaveState", m_luaTable, a_nextState == null ? string.Empty : a_nextState.GetName());
            }

            Logger.Error("游戏状态，没有初始化");
            return false;
        }

        public override void Tick(float a_fElapsed)
        {
            if (m_luaTable != null)
            {
                // Tick uses Call rather than Invoke because no result is read back.
                m_luaTable.Call<LuaTable, float>("Tick", m_luaTable, a_fElapsed);
            }
            else
            {
                Logger.Error("游戏状态，没有初始化");
            }
        }

        private LuaInterface.LuaTable m_luaTable;
    }
}
