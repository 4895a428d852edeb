// Stands in for ToLua's Unity value conversions: Vector2/Vector3 as Lua tables {x, y(, z)}, UnityEngine.Object pushes.
using System;
using UnityEngine;

namespace LuaInterface
{
    public static partial class ToLua
    {
        /// <summary>
        /// Vector3 arrives in Lua as a plain table with no metatable. In ToLua it carries the
        /// Lua-side Vector3 class's metatable, so that class's methods and operators are missing
        /// here.
        /// </summary>
        public static void Push(IntPtr L, Vector3 v)
        {
            PushFields(L, v.x, v.y, v.z, 3);
        }

        public static void Push(IntPtr L, UnityEngine.Object o)
        {
            // A destroyed object compares equal to null and reaches Lua as nil.
            PushVar(L, o == null ? null : o);
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            return new Vector3(Field(L, pos, "x"), Field(L, pos, "y"), Field(L, pos, "z"));
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            return new Vector2(Field(L, pos, "x"), Field(L, pos, "y"));
        }

        static partial void PushUnity(IntPtr L, object o, ref bool done)
        {
            done = true;
            if (o is Vector3 v3)
            {
                PushFields(L, v3.x, v3.y, v3.z, 3);
            }
            else if (o is Vector2 v2)
            {
                PushFields(L, v2.x, v2.y, 0, 2);
            }
            else if (o is UnityEngine.Object u && u == null)
            {
                Native.lua_pushnil(L);
            }
            else
            {
                done = false;
            }
        }

        static void PushFields(IntPtr L, float x, float y, float z, int n)
        {
            Native.lua_createtable(L, 0, n);
            for (int i = 0; i < n; i++)
            {
                Native.PushString(L, i == 0 ? "x" : i == 1 ? "y" : "z");
                Native.lua_pushnumber(L, i == 0 ? x : i == 1 ? y : z);
                Native.lua_rawset(L, -3);
            }
        }

        static float Field(IntPtr L, int pos, string key)
        {
            if (Native.lua_type(L, pos) != Native.TTABLE)
            {
                throw ArgError(L, pos, "Vector table");
            }
            pos = Native.lua_absindex(L, pos);
            Native.PushString(L, key);
            Native.lua_rawget(L, pos);
            int isnum;
            double d = Native.lua_tonumberx(L, -1, out isnum);
            Native.Pop(L, 1);
            return (float)d;
        }
    }

    public partial class LuaFunction
    {
        public void Push(UnityEngine.Object o)
        {
            ToLua.Push(L, o);
        }
    }
}
