// Stands in for ToLua's ToLua, StackTraits, TypeChecker, LuaFileUtils and the delegate registry: values between C# and Lua.
using System;
using System.Collections.Generic;
using System.IO;

namespace LuaInterface
{
    public static partial class ToLua
    {
        internal static LuaException ArgError(IntPtr L, int pos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, Native.TypeName(L, pos)));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Native.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        static bool IsNil(IntPtr L, int pos)
        {
            int t = Native.lua_type(L, pos);
            return t == Native.TNIL || t == Native.TNONE;
        }

        public static string CheckString(IntPtr L, int pos)
        {
            if (IsNil(L, pos))
            {
                return null;
            }
            string s = Native.ToStr(L, pos);
            if (s == null)
            {
                throw ArgError(L, pos, "string");
            }
            return s;
        }

        public static string ToString(IntPtr L, int pos)
        {
            return Native.ToStr(L, pos);
        }

        public static object ToObject(IntPtr L, int pos)
        {
            return LuaState.Get(L).ToObject(L, pos);
        }

        public static object ToVarObject(IntPtr L, int pos)
        {
            int isnum;
            switch (Native.lua_type(L, pos))
            {
                case Native.TNUMBER: return Native.lua_tonumberx(L, pos, out isnum);
                case Native.TSTRING: return Native.ToStr(L, pos);
                case Native.TBOOLEAN: return Native.lua_toboolean(L, pos) != 0;
                case Native.TTABLE: return new LuaTable(LuaState.Get(L), L, pos);
                case Native.TFUNCTION: return new LuaFunction(LuaState.Get(L), L, pos);
                case Native.TUSERDATA: return ToObject(L, pos);
                case Native.TLIGHTUSERDATA: return Native.lua_touserdata(L, pos);
                default: return null;
            }
        }

        public static object[] ToParamsObject(IntPtr L, int stackPos, int count)
        {
            object[] ret = new object[Math.Max(count, 0)];
            for (int i = 0; i < ret.Length; i++)
            {
                ret[i] = ToVarObject(L, stackPos + i);
            }
            return ret;
        }

        public static object CheckObject<T>(IntPtr L, int pos) where T : class
        {
            return CheckObject(L, pos, typeof(T));
        }

        public static object CheckObject(IntPtr L, int pos, Type type)
        {
            if (IsNil(L, pos))
            {
                return null;
            }
            object o = ToObject(L, pos);
            if (o == null || !type.IsInstanceOfType(o))
            {
                throw ArgError(L, pos, type.FullName);
            }
            return o;
        }

        public static Type CheckMonoType(IntPtr L, int pos)
        {
            return (Type)CheckObject(L, pos, typeof(Type));
        }

        public static T[] CheckNumberArray<T>(IntPtr L, int pos) where T : struct
        {
            return (T[])CheckArray(L, pos, typeof(T));
        }

        public static string[] CheckStringArray(IntPtr L, int pos)
        {
            return (string[])CheckArray(L, pos, typeof(string));
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int pos) where T : class
        {
            return (T[])CheckArray(L, pos, typeof(T));
        }

        // A pushed C# array comes back as itself; a Lua sequence {a, b, ...} becomes a new array.
        static Array CheckArray(IntPtr L, int pos, Type elem)
        {
            int t = Native.lua_type(L, pos);
            if (t == Native.TNIL || t == Native.TNONE)
            {
                return null;
            }
            if (t == Native.TUSERDATA && elem.MakeArrayType().IsInstanceOfType(ToObject(L, pos)))
            {
                return (Array)ToObject(L, pos);
            }
            if (t != Native.TTABLE)
            {
                throw ArgError(L, pos, elem.Name + "[]");
            }
            pos = Native.lua_absindex(L, pos);
            Array arr = Array.CreateInstance(elem, (int)Native.lua_rawlen(L, pos));
            for (int i = 0; i < arr.Length; i++)
            {
                Native.lua_rawgeti(L, pos, i + 1);
                try
                {
                    arr.SetValue(ChangeType(ToVarObject(L, -1), elem), i);
                }
                finally
                {
                    Native.Pop(L, 1);
                }
            }
            return arr;
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            if (IsNil(L, pos))
            {
                return null;
            }
            if (Native.lua_type(L, pos) != Native.TFUNCTION)
            {
                throw ArgError(L, pos, "function");
            }
            return new LuaFunction(LuaState.Get(L), L, pos);
        }

        // The creator comes from DelegateTraits, which the game's DelegateFactory fills.
        public static Delegate CheckDelegate<T>(IntPtr L, int pos)
        {
            if (ToObject(L, pos) is T)
            {
                return (Delegate)ToObject(L, pos);
            }
            LuaFunction func = CheckLuaFunction(L, pos);
            if (func == null)
            {
                return null;
            }
            Func<LuaFunction, Delegate> create = DelegateTraits.Get(typeof(T));
            if (create == null)
            {
                func.Dispose();
                throw new LuaException("no delegate factory registered for " + typeof(T).FullName);
            }
            return create(func);
        }

        public static void PushObject(IntPtr L, object o) { PushVar(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { PushVar(L, o); }
        public static void PushValue<T>(IntPtr L, T o) where T : struct
        {
            bool done = false;
            PushUnity(L, o, ref done);
            if (!done)
            {
                PushStruct(L, o);
            }
        }

        // A plain struct (no engine type) crosses by value as a table of its public fields, as Vector3 does.
        static void PushStruct(IntPtr L, object o)
        {
            System.Reflection.FieldInfo[] fields = o.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            Native.lua_createtable(L, 0, fields.Length);
            foreach (System.Reflection.FieldInfo f in fields)
            {
                Native.PushString(L, f.Name);
                PushVar(L, f.GetValue(o));
                Native.lua_rawset(L, -3);
            }
        }

        internal static object ToStruct(IntPtr L, int pos, Type t)
        {
            pos = Native.lua_absindex(L, pos);
            object v = Activator.CreateInstance(t);
            foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
            {
                Native.PushString(L, f.Name);
                Native.lua_rawget(L, pos);
                try
                {
                    f.SetValue(v, ChangeType(ToVarObject(L, -1), f.FieldType));
                }
                finally
                {
                    Native.Pop(L, 1);
                }
            }
            return v;
        }
        public static void Push(IntPtr L, Array a) { PushVar(L, a); }
        public static void Push(IntPtr L, Type t) { PushVar(L, t); }
        public static void Push(IntPtr L, Enum e) { PushVar(L, e); }

        static partial void PushUnity(IntPtr L, object o, ref bool done);

        // Any C# value: numbers, strings, bools, enums as numbers, Lua references, other objects as userdata.
        internal static void PushVar(IntPtr L, object o)
        {
            bool done = false;
            PushUnity(L, o, ref done);
            if (done)
            {
                return;
            }
            switch (o)
            {
                case null: Native.lua_pushnil(L); return;
                case string s: Native.PushString(L, s); return;
                case bool b: Native.lua_pushboolean(L, b ? 1 : 0); return;
                case LuaBaseRef r: r.PushRef(L); return;
                // Enums cross as plain integers here, unlike ToLua, which pushes an enum as
                // userdata that Lua turns into a number with ToInt.
                case Enum e: Native.lua_pushinteger(L, Convert.ToInt64(e)); return;
                case IntPtr p: Native.lua_pushlightuserdata(L, p); return;
                case double d: Native.lua_pushnumber(L, d); return;
                case float f: Native.lua_pushnumber(L, f); return;
                case decimal m: Native.lua_pushnumber(L, (double)m); return;
            }
            if (o.GetType().IsPrimitive)
            {
                Native.lua_pushinteger(L, Convert.ToInt64(o));
                return;
            }
            LuaState.Get(L).PushObject(L, o);
        }

        internal static T ToGeneric<T>(IntPtr L, int pos)
        {
            return (T)ChangeType(ToVarObject(L, pos), typeof(T));
        }

        internal static object ChangeType(object v, Type t)
        {
            if (v == null)
            {
                return t.IsValueType ? Activator.CreateInstance(t) : null;
            }
            if (t.IsInstanceOfType(v))
            {
                return v;
            }
            if (v is double d)
            {
                if (t.IsEnum)
                {
                    return Enum.ToObject(t, (long)d);
                }
                if (t == typeof(float) || t == typeof(decimal))
                {
                    return Convert.ChangeType(d, t);
                }
                if (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr))
                {
                    return Convert.ChangeType(Math.Truncate(d), t);
                }
            }
            throw new LuaException(string.Format("can not convert {0} to {1}", v.GetType().Name, t.Name));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            try
            {
                object o = ToObject(L, 1);
                Native.PushString(L, o != null ? o.ToString() : "null");
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }
    }

    public static class StackTraits<T>
    {
        // Default: a struct comes from a table of its fields (PushValue), a value pushed as userdata comes back
        // unboxed; nil gives default(T).
        public static Func<IntPtr, int, T> Check = (L, pos) =>
        {
            if (typeof(T).IsValueType && Native.lua_type(L, pos) == Native.TTABLE)
            {
                return (T)ToLua.ToStruct(L, pos, typeof(T));
            }
            object o = ToLua.CheckObject(L, pos, typeof(T));
            return o == null ? default(T) : (T)o;
        };
    }

    public static class TypeChecker
    {
        public static bool CheckTypes<T>(IntPtr L, int pos)
        {
            return Accepts(L, pos, typeof(T));
        }

        public static bool CheckParamsType<T>(IntPtr L, int pos, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (!Accepts(L, pos + i, typeof(T)))
                {
                    return false;
                }
            }
            return true;
        }

        static bool Accepts(IntPtr L, int pos, Type t)
        {
            if (t == typeof(object))
            {
                return true;
            }
            switch (Native.lua_type(L, pos))
            {
                case Native.TNIL: return !t.IsValueType;
                case Native.TNUMBER: return t.IsEnum || (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr)) || t == typeof(decimal);
                case Native.TSTRING: return t == typeof(string);
                case Native.TBOOLEAN: return t == typeof(bool);
                case Native.TTABLE: return t == typeof(LuaTable) || t == typeof(LuaBaseRef);
                case Native.TFUNCTION: return t == typeof(LuaFunction) || t == typeof(LuaBaseRef);
                case Native.TUSERDATA: return t.IsInstanceOfType(ToLua.ToObject(L, pos));
                case Native.TLIGHTUSERDATA: return t == typeof(IntPtr);
                default: return false;
            }
        }
    }

    public static class DelegateTraits
    {
        static readonly Dictionary<Type, Func<LuaFunction, Delegate>> ms_creators = new Dictionary<Type, Func<LuaFunction, Delegate>>();

        public static void Register(Type delegateType, Func<LuaFunction, Delegate> create)
        {
            ms_creators[delegateType] = create;
        }

        internal static Func<LuaFunction, Delegate> Get(Type delegateType)
        {
            Func<LuaFunction, Delegate> create;
            ms_creators.TryGetValue(delegateType, out create);
            return create;
        }
    }

    // Where LuaState reads scripts (DoFile, require, dofile, loadfile); the game installs its loader as instance.
    public class LuaFileUtils
    {
        protected static LuaFileUtils instance;

        internal static LuaFileUtils Current
        {
            get { return instance ?? (instance = new LuaFileUtils()); }
        }

        public virtual byte[] ReadFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            if (!fileName.EndsWith(".lua"))
            {
                fileName += ".lua";
            }
            // The name is tried only as given, relative to the working directory, with ".lua"
            // appended; ToLua's LuaFileUtils instead tries each path added with AddSearchPath.
            return File.Exists(fileName) ? File.ReadAllBytes(fileName) : null;
        }

        public virtual string FindFileError(string fileName)
        {
            // Gives only the bare name, while ToLua's message lists each search path it tried as a
            // "no file" line.
            return "cannot open " + fileName;
        }
    }
}
