/*
 * Checks that EventSystem delivers events on id 1, sent either by name or by id, to a C#
 * UnityAction and to a Lua function bound to a table. It also checks that removing the C# handler
 * by delegate and the Lua one by the extra integer given at registration stops both.
 */
using System.Collections.Generic;
using cs;
using LuaInterface;
using Xunit;

public class EventTests
{
    [Fact]
    public void SentEventsReachCSharpAndLuaListenersUntilRemoved()
    {
        using (TestWorld w = new TestWorld())
        using (LuaState lua = new LuaState())
        {
            EventSystem events = Singleton<EventSystem>.Get();
            // The handlers are registered on id 1, and the send by name below must reach them
            // through this definition.
            events.DefineEvent((int)EEventID.WaitServerGuiOpen, EEventID.WaitServerGuiOpen.ToString());
            List<string> got = new List<string>();
            UnityEngine.Events.UnityAction<Event> onEvent = e => got.Add(e.eParamType + ":" + e.stringParam + e.intParam);
            events.RegisterHandler(1, onEvent);
            lua.DoString("calls = {} listener = { tag = 'self' }");
            LuaTable self = lua.DoString<LuaTable>("return listener");
            LuaFunction func = lua.DoString<LuaFunction>("return function(s, p) calls[#calls + 1] = s.tag .. ':' .. tostring(p) end");
            // The Lua function receives the table as its first argument, so s.tag reads 'self'.
            // The trailing 7 is the key that UnregisterHandlers removes by later.
            events.RegisterHandler(1, func, self, 7);

            events.SendEventImmediate("WaitServerGuiOpen", "connect");
            events.SendEventImmediate(1, 42);
            // The C# handler sees the parameter type and both fields: a string send leaves
            // intParam at 0, which gives 'String:connect0'.
            Assert.Equal(new[] { "String:connect0", "Int:42" }, got);
            Assert.Equal("self:connect,self:42", lua.DoString<string>("return table.concat(calls, ',')"));

            events.UnregisterHandler(1, onEvent);
            events.UnregisterHandlers(7);
            events.SendEventImmediate(1, 43);
            // Both counts stay at 2, because the send of 43 reaches neither removed handler.
            Assert.Equal(2, got.Count);
            Assert.Equal(2, lua.DoString<int>("return #calls"));
        }
    }
}
