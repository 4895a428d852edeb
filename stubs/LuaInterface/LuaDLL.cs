// Stands in for ToLua's LuaDLL, LuaIndexes, LuaException and attributes: Lua 5.4 C API of KeraLua's liblua54.
using System;
using System.Runtime.InteropServices;

namespace LuaInterface
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class NoToLuaAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class LuaByteBufferAttribute : Attribute { }

    public class LuaException : Exception
    {
        public LuaException(string msg, Exception inner = null) : base(msg, inner) { }
    }

    /// <summary>
    /// Only the registry index is defined here, and with the Lua 5.4 value, unlike ToLua's
    /// LuaIndexes, which targets Lua 5.1/LuaJIT and gives -10000 for it alongside LUA_ENVIRONINDEX
    /// and LUA_GLOBALSINDEX.
    /// </summary>
    public static class LuaIndexes
    {
        // Lua 5.4: -LUAI_MAXSTACK - 1000.
        public const int LUA_REGISTRYINDEX = -1001000;
    }

    // Raw entry points of the native Lua 5.4 library that the KeraLua package carries.
    internal static class Native
    {
        const string Lib = "lua54";
        public const int TNONE = -1, TNIL = 0, TBOOLEAN = 1, TLIGHTUSERDATA = 2, TNUMBER = 3, TSTRING = 4, TTABLE = 5, TFUNCTION = 6, TUSERDATA = 7, TTHREAD = 8;
        public const int MULTRET = -1;

        [DllImport(Lib)] public static extern int lua_gettop(IntPtr L);
        [DllImport(Lib)] public static extern void lua_settop(IntPtr L, int idx);
        [DllImport(Lib)] public static extern int lua_absindex(IntPtr L, int idx);
        [DllImport(Lib)] public static extern void lua_rotate(IntPtr L, int idx, int n);
        [DllImport(Lib)] public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(Lib)] public static extern int lua_checkstack(IntPtr L, int n);
        [DllImport(Lib)] public static extern int lua_type(IntPtr L, int idx);
        [DllImport(Lib)] public static extern double lua_tonumberx(IntPtr L, int idx, out int isnum);
        [DllImport(Lib)] public static extern long lua_tointegerx(IntPtr L, int idx, out int isnum);
        [DllImport(Lib)] public static extern int lua_toboolean(IntPtr L, int idx);
        [DllImport(Lib)] public static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(Lib)] public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(Lib)] public static extern IntPtr lua_tothread(IntPtr L, int idx);
        [DllImport(Lib)] public static extern IntPtr lua_topointer(IntPtr L, int idx);
        [DllImport(Lib)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(Lib)] public static extern void lua_pushnumber(IntPtr L, double n);
        [DllImport(Lib)] public static extern void lua_pushinteger(IntPtr L, long n);
        [DllImport(Lib)] public static extern IntPtr lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(Lib)] public static extern void lua_pushboolean(IntPtr L, int b);
        [DllImport(Lib)] public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(Lib)] public static extern void lua_pushcclosure(IntPtr L, LuaCSFunction fn, int n);
        [DllImport(Lib)] public static extern int lua_rawget(IntPtr L, int idx);
        [DllImport(Lib)] public static extern int lua_rawgeti(IntPtr L, int idx, long n);
        [DllImport(Lib)] public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(Lib)] public static extern void lua_rawseti(IntPtr L, int idx, long n);
        [DllImport(Lib)] public static extern ulong lua_rawlen(IntPtr L, int idx);
        [DllImport(Lib)] public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(Lib)] public static extern IntPtr lua_newuserdatauv(IntPtr L, UIntPtr size, int nuvalue);
        [DllImport(Lib)] public static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(Lib)] public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(Lib)] public static extern int lua_pcallk(IntPtr L, int nargs, int nresults, int errfunc, IntPtr ctx, IntPtr k);
        [DllImport(Lib)] public static extern int luaL_loadbufferx(IntPtr L, byte[] buff, UIntPtr sz, string name, string mode);
        [DllImport(Lib)] public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(Lib)] public static extern void luaL_unref(IntPtr L, int t, int r);

        public static void Pop(IntPtr L, int n) { lua_settop(L, -n - 1); }

        public static void PushString(IntPtr L, string s)
        {
            if (s == null) { lua_pushnil(L); return; }
            byte[] b = System.Text.Encoding.UTF8.GetBytes(s);
            lua_pushlstring(L, b, (UIntPtr)b.Length);
        }

        public static string ToStr(IntPtr L, int idx)
        {
            int t = lua_type(L, idx);
            if (t != TSTRING && t != TNUMBER) return null;
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            return p == IntPtr.Zero ? null : Marshal.PtrToStringUTF8(p, (int)len);
        }

        public static string TypeName(IntPtr L, int idx)
        {
            switch (lua_type(L, idx))
            {
                case TNONE: return "no value";
                case TNIL: return "nil";
                case TBOOLEAN: return "boolean";
                case TNUMBER: return "number";
                case TSTRING: return "string";
                case TTABLE: return "table";
                case TFUNCTION: return "function";
                case TTHREAD: return "thread";
                default: return "userdata";
            }
        }
    }

    public static partial class LuaDLL
    {
        public static int lua_gettop(IntPtr L) { return Native.lua_gettop(L); }
        public static void lua_pushinteger(IntPtr L, long n) { Native.lua_pushinteger(L, n); }
        public static void lua_pushnumber(IntPtr L, double n) { Native.lua_pushnumber(L, n); }
        public static void lua_pushboolean(IntPtr L, bool b) { Native.lua_pushboolean(L, b ? 1 : 0); }
        public static void lua_pushstring(IntPtr L, string s) { Native.PushString(L, s); }
        public static void lua_pushlightuserdata(IntPtr L, IntPtr p) { Native.lua_pushlightuserdata(L, p); }

        /// <summary>
        /// In this stub a value that is not a number throws the C# exception that ToLua.ArgError
        /// builds, unlike ToLua, whose luaL_checknumber calls the native Lua function, which raises
        /// a Lua error instead of returning.
        /// </summary>
        public static double luaL_checknumber(IntPtr L, int pos)
        {
            int ok;
            double d = Native.lua_tonumberx(L, pos, out ok);
            if (ok == 0) throw ToLua.ArgError(L, pos, "number");
            return d;
        }

        public static bool luaL_checkboolean(IntPtr L, int pos)
        {
            if (Native.lua_type(L, pos) != Native.TBOOLEAN) throw ToLua.ArgError(L, pos, "boolean");
            return Native.lua_toboolean(L, pos) != 0;
        }

        // Never returns: the wraps call it inside try blocks whose catch hands the message to toluaL_exception.
        public static int luaL_throw(IntPtr L, string msg)
        {
            throw new LuaException(msg);
        }

        // Raises no Lua error here (a longjmp out of a catch block kills .NET on Linux): it returns the
        // error marker and the message, and the Lua wrapper around every registered function raises it.
        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return LuaState.Get(L).ReturnError(L, e, e.Message);
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
        {
            return LuaState.Get(L).ReturnError(L, e, o == null ? msg : e.Message);
        }
    }
}
