// Stands in for ToLua's LuaBaseRef, LuaFunction and LuaTable: references to Lua values held in the registry.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    public class LuaBaseRef : IDisposable
    {
        internal readonly LuaState m_state;
        readonly IntPtr m_ptr;
        int m_ref;
        bool m_alive;

        internal LuaBaseRef(LuaState state, IntPtr L, int pos)
        {
            m_state = state;
            m_ptr = Native.lua_topointer(L, pos);
            Native.lua_pushvalue(L, pos);
            m_ref = Native.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            m_alive = true;
        }

        bool IsAlive
        {
            get { return m_alive && m_state.L != IntPtr.Zero; }
        }

        internal void PushRef(IntPtr L)
        {
            if (IsAlive)
            {
                Native.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, m_ref);
            }
            else
            {
                Native.lua_pushnil(L);
            }
        }

        public void Dispose()
        {
            if (IsAlive)
            {
                Native.luaL_unref(m_state.L, LuaIndexes.LUA_REGISTRYINDEX, m_ref);
            }
            m_alive = false;
        }

        public void Dispose(int generation)
        {
            Dispose();
        }

        // Two references to the same Lua value are equal; a disposed reference equals null.
        public override bool Equals(object o)
        {
            LuaBaseRef r = o as LuaBaseRef;
            return ReferenceEquals(this, o) || (r != null && IsAlive && r.IsAlive && r.m_state == m_state && r.m_ptr == m_ptr);
        }

        public override int GetHashCode()
        {
            return m_ptr.GetHashCode();
        }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            bool an = ReferenceEquals(a, null) || !a.IsAlive;
            bool bn = ReferenceEquals(b, null) || !b.IsAlive;
            return an || bn ? an && bn : a.Equals(b);
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b)
        {
            return !(a == b);
        }
    }

    public partial class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> m_tops = new Stack<int>();

        internal LuaFunction(LuaState state, IntPtr L, int pos) : base(state, L, pos) { }

        IntPtr L
        {
            get { return m_state.L; }
        }

        /// <summary>
        /// No traceback handler is pushed, unlike ToLua's BeginPCall, so a Lua error message here
        /// carries no stack traceback.
        /// </summary>
        public int BeginPCall()
        {
            Native.lua_checkstack(L, 20);
            int top = Native.lua_gettop(L);
            m_tops.Push(top);
            PushRef(L);
            return top;
        }

        // A Lua error (also one raised for a C# exception inside a callback) resets the stack and surfaces as LuaException.
        public void PCall()
        {
            int top = m_tops.Peek();
            try
            {
                m_state.PCall(Native.lua_gettop(L) - top - 1, Native.MULTRET, top);
            }
            catch (Exception)
            {
                m_tops.Pop();
                throw;
            }
        }

        public void EndPCall()
        {
            if (m_tops.Count > 0)
            {
                Native.lua_settop(L, m_tops.Pop());
            }
        }

        public void Push(int n) { Native.lua_pushinteger(L, n); }
        public void Push(double n) { Native.lua_pushnumber(L, n); }
        public void Push(string s) { Native.PushString(L, s); }
        public void Push(LuaBaseRef r) { ToLua.PushVar(L, r); }
        public void Push(object o) { ToLua.PushVar(L, o); }
        public void PushGeneric<T>(T o) { ToLua.PushVar(L, o); }

        public void PushByteBuffer(byte[] buffer, int len = -1)
        {
            if (buffer == null)
            {
                Native.lua_pushnil(L);
                return;
            }
            Native.lua_pushlstring(L, buffer, (UIntPtr)(len < 0 ? buffer.Length : len));
        }

        R Run<R>(bool result, params object[] args)
        {
            int top = BeginPCall();
            foreach (object a in args)
            {
                ToLua.PushVar(L, a);
            }
            PCall();
            R ret = result ? ToLua.ToGeneric<R>(L, top + 1) : default(R);
            EndPCall();
            return ret;
        }

        public void Call() { Run<object>(false); }
        public void Call<T1>(T1 a1) { Run<object>(false, a1); }
        public void Call<T1, T2>(T1 a1, T2 a2) { Run<object>(false, a1, a2); }
        public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3) { Run<object>(false, a1, a2, a3); }
        public void Call<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4) { Run<object>(false, a1, a2, a3, a4); }
        public R1 Invoke<R1>() { return Run<R1>(true); }
        public R1 Invoke<T1, R1>(T1 a1) { return Run<R1>(true, a1); }
        public R1 Invoke<T1, T2, R1>(T1 a1, T2 a2) { return Run<R1>(true, a1, a2); }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(LuaState state, IntPtr L, int pos) : base(state, L, pos) { }

        public object this[string key]
        {
            get { return m_state.CallHelper<object>("get", true, this, key); }
            set { m_state.CallHelper<object>("set", false, this, key, value); }
        }

        public R1 Invoke<T1, R1>(string func, T1 a1) { return m_state.CallHelper<R1>("call", true, this, func, a1); }
        public R1 Invoke<T1, T2, R1>(string func, T1 a1, T2 a2) { return m_state.CallHelper<R1>("call", true, this, func, a1, a2); }
        public void Call<T1, T2>(string func, T1 a1, T2 a2) { m_state.CallHelper<object>("call", false, this, func, a1, a2); }
    }
}
