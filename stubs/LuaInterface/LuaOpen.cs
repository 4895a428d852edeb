// Plain stand-ins for the C libraries pb (lua-protobuf), cjson and cjson.safe that ToLua's native library bundles:
// no package serves them for Lua 5.4, so each opens an empty module table.
using System;

namespace LuaInterface
{
    public static partial class LuaDLL
    {
        public static int luaopen_pb(IntPtr L) { Native.lua_createtable(L, 0, 0); return 1; }
        public static int luaopen_cjson(IntPtr L) { Native.lua_createtable(L, 0, 0); return 1; }
        public static int luaopen_cjson_safe(IntPtr L) { Native.lua_createtable(L, 0, 0); return 1; }
    }
}
