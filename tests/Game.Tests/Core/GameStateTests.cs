/*
 * Checks that GameStateManager switches between a C# state and a Lua-table state and ticks
 * whichever is current. On a switch, the old state's OnLeaveState receives the new state and the
 * new state's OnEnterState receives the old one. Both kinds of state record their callbacks as
 * text, and the two logs are compared at the end.
 */
using System.Collections.Generic;
using cs;
using LuaInterface;
using Xunit;

public class GameStateTests
{
    /// <summary>
    /// Logs each callback together with the other state's name. A null previous state, as on the
    /// very first switch, is logged as an empty name.
    /// </summary>
    class RecordingState : GameState
    {
        public readonly List<string> calls = new List<string>();
        readonly string m_strName;
        public RecordingState(string a_strName) { m_strName = a_strName; }
        public override string GetName() { return m_strName; }
        public override bool OnEnterState(GameState a_preState) { calls.Add("enter:" + (a_preState == null ? "" : a_preState.GetName())); return true; }
        public override bool OnLeaveState(GameState a_nextState) { calls.Add("leave:" + a_nextState.GetName()); return true; }
        public override void Tick(float a_fElapsed) { calls.Add("tick:" + a_fElapsed); }
    }

    [Fact]
    public void StatesSwitchWithLeaveAndEnterAndTheCurrentOneTicks()
    {
        using (TestWorld w = new TestWorld())
        using (LuaState lua = new LuaState())
        {
            GameStateManager states = Singleton<GameStateManager>.Get();
            RecordingState login = new RecordingState("Login");
            states.RegisterState(login);
            lua.DoString(@"log = {}
                Script = { GetName = function(self) return 'Script' end,
                    OnEnterState = function(self, pre) log[#log + 1] = 'enter:' .. pre return true end,
                    OnLeaveState = function(self, nxt) log[#log + 1] = 'leave:' .. nxt return true end,
                    Tick = function(self, dt) log[#log + 1] = 'tick:' .. dt end }");
            // GameStateScript forwards to the Lua table it holds. Each Lua function takes self
            // first and appends to a Lua-side log.
            GameStateScript script = new GameStateScript();
            script.table = lua.DoString<LuaTable>("return Script");
            states.RegisterState(script);

            states.SetCurrentState("Login");
            // The elapsed time reaches the current state unchanged: 0.5 goes to Login and 0.25
            // goes to Script, and neither state logs the other's tick.
            states.Tick(0.5f);
            states.SetCurrentState("Script");
            states.Tick(0.25f);
            states.SetCurrentState("Login");

            Assert.Equal(new[] { "enter:", "tick:0.5", "leave:Script", "enter:Script" }, login.calls);
            Assert.Equal("enter:Login,tick:0.25,leave:Login", lua.DoString<string>("return table.concat(log, ',')"));
        }
    }
}
