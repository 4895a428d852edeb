// Stands in for ToLua's LuaState: one Lua 5.4 state (KeraLua), class registration and the C# object table.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        const int REG = LuaIndexes.LUA_REGISTRYINDEX;

        // Lua side of the binding: the error marker, the wrapper that raises a C# function's error from
        // Lua, class tables (methods raw, RegVar getters/setters in G/S, base links in B), the loader.
        const string Boot = @"
local gc, readfile, aget, aset, typeof_cs, tostr = ...
local rawget, rawset, rawequal, error, tostring, load = rawget, rawset, rawequal, error, tostring, load
local MARK, G, S, B, TY = {}, {}, {}, {}, {}
local function chk(a, ...)
  if rawequal(a, MARK) then error((...), 2) end
  return a, ...
end
local function wrap(f) return function(...) return chk(f(...)) end end
local function find(c, k)
  repeat
    local v = rawget(c, k)
    if v ~= nil then return v end
    local g = G[c][k]
    if g then return nil, g end
    c = B[c]
  until c == nil
end
local function index(c)
  return function(t, k)
    local v, g = find(c, k)
    if g == nil then return v end
    local a, b = g(t)
    if rawequal(a, MARK) then error(b, 2) end
    return a
  end
end
local function newindex(c, static)
  return function(t, k, v)
    local d = c
    repeat
      local s = S[d][k]
      if s then
        local a, b = s(t, v)
        if rawequal(a, MARK) then error(b, 2) end
        return
      end
      d = B[d]
    until d == nil
    if static then rawset(t, k, v) else error('field or property ' .. tostring(k) .. ' of ' .. c.__name .. ' can not be set', 2) end
  end
end
local H = {MARK = MARK, U = setmetatable({}, {__mode = 'v'})}
function H.class(m, name, id)
  local c = {__cs = true, __gc = gc, __name = name}
  G[c], S[c], TY[c] = {}, {}, id
  c.__index, c.__newindex = index(c), newindex(c)
  setmetatable(c, {__index = index(c), __newindex = newindex(c, true)})
  rawset(m, name, c)
  return c
end
function H.func(c, name, f) rawset(c, name, wrap(f)) end
function H.var(c, name, g, s) G[c][name], S[c][name] = g, s end
function H.base(c, b) B[c] = b end
function H.module(m, k)
  local t = rawget(m, k)
  if t == nil then t = {} rawset(m, k, t) end
  return t
end
H.object = {__cs = true, __gc = gc, __name = 'object', __tostring = wrap(tostr)}
H.array = {__cs = true, __gc = gc, __name = 'array', __index = function(t, k) if k == 'Length' or type(k) == 'number' then return chk(aget(t, k)) end end,
  __newindex = wrap(aset),
  __len = function(t) return t.Length end, __tostring = wrap(tostr)}
function H.get(t, k) return t[k] end
function H.set(t, k, v) t[k] = v end
function H.call(t, k, ...) return t[k](...) end
function H.gcall(name, ...)
  local f = _G
  for w in name:gmatch('[^%.]+') do f = f[w] end
  return f(...)
end
local function readcs(name)
  local s, e = readfile(name)
  if rawequal(s, MARK) then error(e, 0) end
  return s, e
end
function loadfile(name, mode, env)
  local s, e = readcs(name)
  if s == nil then return nil, e end
  return load(s, '@' .. name, mode, env)
end
function dofile(name)
  local f, e = loadfile(name)
  if f == nil then error(e, 2) end
  return f()
end
table.insert(package.searchers, 2, function(name)
  local path = name:gsub('%.lua$', ''):gsub('%.', '/')
  local s, e = readcs(path)
  if s == nil then return '\n\t' .. tostring(e) end
  local f, err = load(s, '@' .. path)
  if f == nil then error(err, 0) end
  return f, path
end)
function typeof(x)
  local a, b = typeof_cs(TY[x] or x)
  if rawequal(a, MARK) then error(b, 2) end
  return a
end
return H
";

        static readonly Dictionary<IntPtr, LuaState> ms_states = new Dictionary<IntPtr, LuaState>();
        static LuaState ms_last;
        // Static, so native code can reach them for as long as the process runs.
        static readonly LuaCSFunction ms_gc = Collect, ms_readFile = ReadFile, ms_arrayGet = ArrayGet,
            ms_arraySet = ArraySet, ms_typeof = TypeOf, ms_toString = ToLua.op_ToString;

        KeraLua.Lua m_lua;
        internal IntPtr L;
        readonly int m_helpers, m_mark, m_cache, m_array, m_object;
        // Delegates handed to native code stay reachable for the life of the state.
        readonly List<LuaCSFunction> m_keep = new List<LuaCSFunction>();
        readonly Dictionary<Type, int> m_classes = new Dictionary<Type, int>();
        readonly Dictionary<Type, Type> m_bases = new Dictionary<Type, Type>();
        readonly List<Type> m_classTypes = new List<Type>();
        readonly Dictionary<Type, int> m_metaCache = new Dictionary<Type, int>();
        readonly Dictionary<int, object> m_objects = new Dictionary<int, object>();
        readonly Dictionary<object, int> m_objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Stack<int> m_modules = new Stack<int>();
        int m_nextId = 1;
        int m_classPos;
        Exception m_lastError;

        public LuaState()
        {
            m_lua = new KeraLua.Lua(true);
            GC.SuppressFinalize(m_lua);
            L = m_lua.Handle;
            ms_states[L] = this;
            ms_last = this;
            byte[] code = Encoding.UTF8.GetBytes(Boot);
            if (Native.luaL_loadbufferx(L, code, (UIntPtr)code.Length, "=LuaInterface", null) != 0)
            {
                throw Error(Native.ToStr(L, -1));
            }
            foreach (LuaCSFunction f in new[] { ms_gc, ms_readFile, ms_arrayGet, ms_arraySet, ms_typeof, ms_toString })
            {
                Native.lua_pushcclosure(L, f, 0);
            }
            PCall(6, 1, 0);
            m_helpers = RefTop();
            m_mark = RefHelper("MARK");
            m_cache = RefHelper("U");
            m_array = RefHelper("array");
            m_object = RefHelper("object");
        }

        internal static LuaState Get(IntPtr L)
        {
            LuaState s = ms_last;
            if (s != null && s.L == L)
            {
                return s;
            }
            Native.lua_rawgeti(L, REG, 1);
            IntPtr main = Native.lua_tothread(L, -1);
            Native.Pop(L, 1);
            ms_states.TryGetValue(main, out s);
            ms_last = s;
            return s;
        }

        public void Start()
        {
            // Everything is set up by the constructor.
        }

        public int OpenLibs(LuaCSFunction open)
        {
            return open(L);
        }

        public void LuaGetField(int index, string key)
        {
            index = Native.lua_absindex(L, index);
            Native.PushString(L, key);
            Native.lua_rawget(L, index);
        }

        public void LuaSetField(int idx, string key)
        {
            idx = Native.lua_absindex(L, idx);
            Native.PushString(L, key);
            Native.lua_rotate(L, -2, 1);
            Native.lua_rawset(L, idx);
        }

        public void DoString(string chunk, string chunkName = "LuaState.cs")
        {
            Run<object>(Encoding.UTF8.GetBytes(chunk), chunkName, false);
        }

        public T DoString<T>(string chunk, string chunkName = "LuaState.cs")
        {
            return Run<T>(Encoding.UTF8.GetBytes(chunk), chunkName, true);
        }

        public void DoFile(string fileName)
        {
            byte[] code = LuaFileUtils.Current.ReadFile(fileName);
            if (code == null)
            {
                throw new LuaException(LuaFileUtils.Current.FindFileError(fileName));
            }
            Run<object>(code, fileName, false);
        }

        public R1 Invoke<T1, T2, R1>(string funcName, T1 arg1, T2 arg2)
        {
            return CallHelper<R1>("gcall", true, funcName, arg1, arg2);
        }

        T Run<T>(byte[] code, string name, bool result)
        {
            int top = Native.lua_gettop(L);
            Native.lua_checkstack(L, 20);
            if (Native.luaL_loadbufferx(L, code, (UIntPtr)code.Length, "@" + name, null) != 0)
            {
                string msg = Native.ToStr(L, -1);
                Native.lua_settop(L, top);
                throw Error(msg);
            }
            PCall(0, result ? 1 : 0, top);
            T ret = result ? ToLua.ToGeneric<T>(L, top + 1) : default(T);
            Native.lua_settop(L, top);
            return ret;
        }

        // Calls the function under nargs arguments; on a Lua error the stack goes back to oldTop and a LuaException carries the message.
        internal void PCall(int nargs, int nresults, int oldTop)
        {
            // No message handler is passed, so a Lua error message carries no traceback; ToLua's
            // pcall path pushes a traceback function first and its messages include the Lua stack.
            if (Native.lua_pcallk(L, nargs, nresults, 0, IntPtr.Zero, IntPtr.Zero) != 0)
            {
                string msg = Native.ToStr(L, -1) ?? ("error object is a " + Native.TypeName(L, -1) + " value");
                Native.lua_settop(L, oldTop);
                throw Error(msg);
            }
        }

        LuaException Error(string msg)
        {
            Exception inner = m_lastError != null && msg != null && msg.Contains(m_lastError.Message) ? m_lastError : null;
            m_lastError = null;
            return new LuaException(msg, inner);
        }

        internal int ReturnError(IntPtr L, Exception e, string msg)
        {
            m_lastError = e;
            Native.lua_checkstack(L, 2);
            Native.lua_rawgeti(L, REG, m_mark);
            Native.PushString(L, msg ?? e.GetType().FullName);
            return 2;
        }

        internal R CallHelper<R>(string helper, bool result, params object[] args)
        {
            int top = Native.lua_gettop(L);
            PushHelper(helper);
            foreach (object a in args)
            {
                ToLua.PushVar(L, a);
            }
            PCall(args.Length, 1, top);
            R ret = result ? ToLua.ToGeneric<R>(L, top + 1) : default(R);
            Native.lua_settop(L, top);
            return ret;
        }

        void PushHelper(string name)
        {
            Native.lua_checkstack(L, 20);
            Native.lua_rawgeti(L, REG, m_helpers);
            Native.PushString(L, name);
            Native.lua_rawget(L, -2);
            Native.lua_rotate(L, -2, 1);
            Native.Pop(L, 1);
        }

        int RefTop()
        {
            return Native.luaL_ref(L, REG);
        }

        int RefHelper(string name)
        {
            PushHelper(name);
            return RefTop();
        }

        #region registration
        void PushModule()
        {
            if (m_modules.Count > 0)
            {
                Native.lua_pushvalue(L, m_modules.Peek());
            }
            else
            {
                Native.lua_rawgeti(L, REG, 2);
            }
        }

        void PushTarget()
        {
            if (m_classPos > 0)
            {
                Native.lua_pushvalue(L, m_classPos);
            }
            else
            {
                PushModule();
            }
        }

        public void BeginModule(string name)
        {
            PushModule();
            if (name != null)
            {
                foreach (string part in name.Split('.'))
                {
                    int t = Native.lua_gettop(L);
                    PushHelper("module");
                    Native.lua_pushvalue(L, t);
                    Native.PushString(L, part);
                    PCall(2, 1, t);
                    Native.lua_rotate(L, t, -1);
                    Native.Pop(L, 1);
                }
            }
            m_modules.Push(Native.lua_gettop(L));
        }

        public void EndModule()
        {
            Native.lua_settop(L, m_modules.Pop() - 1);
        }

        public int BeginClass(Type t, Type baseType, string name = null)
        {
            if (name == null)
            {
                name = t.Name;
                int i = name.IndexOf('`');
                name = i < 0 ? name : name.Substring(0, i);
            }
            int top = Native.lua_gettop(L);
            PushHelper("class");
            PushModule();
            Native.PushString(L, name);
            Native.lua_pushinteger(L, m_classTypes.Count);
            PCall(3, 1, top);
            m_classTypes.Add(t);
            Native.lua_pushvalue(L, -1);
            m_classes[t] = RefTop();
            m_bases[t] = baseType;
            m_classPos = Native.lua_gettop(L);
            return m_classes[t];
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            m_keep.Add(func);
            int top = Native.lua_gettop(L);
            PushHelper("func");
            PushTarget();
            Native.PushString(L, name);
            Native.lua_pushcclosure(L, func, 0);
            PCall(3, 0, top);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            int top = Native.lua_gettop(L);
            PushHelper("var");
            PushTarget();
            Native.PushString(L, name);
            foreach (LuaCSFunction f in new[] { get, set })
            {
                if (f == null)
                {
                    Native.lua_pushnil(L);
                    continue;
                }
                m_keep.Add(f);
                Native.lua_pushcclosure(L, f, 0);
            }
            PCall(4, 0, top);
        }

        public void EndClass()
        {
            Native.lua_settop(L, m_classPos - 1);
            m_classPos = 0;
            m_metaCache.Clear();
            // A class whose named base has no registration inherits from its nearest registered ancestor.
            foreach (KeyValuePair<Type, Type> kv in m_bases)
            {
                Type b = kv.Value;
                while (b != null && !m_classes.ContainsKey(b))
                {
                    b = b.BaseType;
                }
                int top = Native.lua_gettop(L);
                PushHelper("base");
                Native.lua_rawgeti(L, REG, m_classes[kv.Key]);
                if (b != null && b != kv.Key)
                {
                    Native.lua_rawgeti(L, REG, m_classes[b]);
                }
                else
                {
                    Native.lua_pushnil(L);
                }
                PCall(2, 0, top);
            }
        }
        #endregion

        #region objects
        internal void PushObject(IntPtr L, object o)
        {
            Type t = o.GetType();
            bool byRef = !t.IsValueType;
            int id;
            if (byRef && m_objectIds.TryGetValue(o, out id))
            {
                Native.lua_rawgeti(L, REG, m_cache);
                if (Native.lua_rawgeti(L, -1, id) != Native.TNIL)
                {
                    Native.lua_rotate(L, -2, 1);
                    Native.Pop(L, 1);
                    return;
                }
                Native.Pop(L, 2);
            }
            id = m_nextId++;
            m_objects[id] = o;
            if (byRef)
            {
                m_objectIds[o] = id;
            }
            Marshal.WriteInt32(Native.lua_newuserdatauv(L, (UIntPtr)4, 0), id);
            Native.lua_rawgeti(L, REG, MetaOf(t));
            Native.lua_setmetatable(L, -2);
            if (byRef)
            {
                Native.lua_rawgeti(L, REG, m_cache);
                Native.lua_pushvalue(L, -2);
                Native.lua_rawseti(L, -2, id);
                Native.Pop(L, 1);
            }
        }

        int MetaOf(Type t)
        {
            int r;
            if (m_metaCache.TryGetValue(t, out r))
            {
                return r;
            }
            r = t.IsArray ? m_array : m_object;
            for (Type b = t; b != null; b = b.BaseType)
            {
                int c;
                if (m_classes.TryGetValue(b, out c))
                {
                    r = c;
                    break;
                }
            }
            m_metaCache[t] = r;
            return r;
        }

        internal object ToObject(IntPtr L, int pos)
        {
            if (Native.lua_type(L, pos) != Native.TUSERDATA || Native.lua_getmetatable(L, pos) == 0)
            {
                return null;
            }
            Native.PushString(L, "__cs");
            Native.lua_rawget(L, -2);
            bool ours = Native.lua_toboolean(L, -1) != 0;
            Native.Pop(L, 2);
            object o = null;
            if (ours)
            {
                m_objects.TryGetValue(Marshal.ReadInt32(Native.lua_touserdata(L, pos)), out o);
            }
            return o;
        }

        static int Collect(IntPtr L)
        {
            try
            {
                LuaState s = Get(L);
                int id = Marshal.ReadInt32(Native.lua_touserdata(L, 1));
                object o;
                int cur;
                if (s.m_objects.Remove(id, out o) && !o.GetType().IsValueType && s.m_objectIds.TryGetValue(o, out cur) && cur == id)
                {
                    s.m_objectIds.Remove(o);
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        // Runs a callback body; a C# exception goes back to Lua as an error (see LuaDLL.toluaL_exception).
        static int Guard(IntPtr L, Func<int> body)
        {
            try
            {
                return body();
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        static int ReadFile(IntPtr L)
        {
            return Guard(L, () =>
            {
                string name = Native.ToStr(L, 1);
                byte[] code = LuaFileUtils.Current.ReadFile(name);
                if (code == null)
                {
                    Native.lua_pushnil(L);
                    Native.PushString(L, LuaFileUtils.Current.FindFileError(name));
                    return 2;
                }
                Native.lua_pushlstring(L, code, (UIntPtr)code.Length);
                return 1;
            });
        }

        // Pushed arrays are the C# arrays themselves: arr[i] (0-based, as in C#), arr.Length, #arr.
        static int ArrayGet(IntPtr L)
        {
            return Guard(L, () =>
            {
                Array a = (Array)ToLua.ToObject(L, 1);
                if (Native.lua_type(L, 2) == Native.TNUMBER)
                {
                    ToLua.PushVar(L, a.GetValue((int)LuaDLL.luaL_checknumber(L, 2)));
                }
                else
                {
                    Native.lua_pushinteger(L, a.Length);
                }
                return 1;
            });
        }

        static int ArraySet(IntPtr L)
        {
            return Guard(L, () =>
            {
                Array a = (Array)ToLua.ToObject(L, 1);
                a.SetValue(ToLua.ChangeType(ToLua.ToVarObject(L, 3), a.GetType().GetElementType()), (int)LuaDLL.luaL_checknumber(L, 2));
                return 0;
            });
        }

        // typeof(ClassTable), typeof("Full.Name") or typeof(obj) gives a System.Type userdata.
        static int TypeOf(IntPtr L)
        {
            return Guard(L, () =>
            {
                Type t = null;
                if (Native.lua_type(L, 1) == Native.TNUMBER)
                {
                    t = Get(L).m_classTypes[(int)LuaDLL.luaL_checknumber(L, 1)];
                }
                else if (Native.lua_type(L, 1) == Native.TSTRING)
                {
                    t = Type.GetType(Native.ToStr(L, 1));
                    foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        t = t ?? asm.GetType(Native.ToStr(L, 1));
                    }
                }
                else if (ToLua.ToObject(L, 1) != null)
                {
                    t = ToLua.ToObject(L, 1).GetType();
                }
                ToLua.PushVar(L, t);
                return 1;
            });
        }
        #endregion

        public void Dispose()
        {
            if (L == IntPtr.Zero)
            {
                return;
            }
            m_lua.Dispose();
            ms_states.Remove(L);
            if (ms_last == this)
            {
                ms_last = null;
            }
            L = IntPtr.Zero;
            m_keep.Clear();
            m_objects.Clear();
            m_objectIds.Clear();
        }
    }
}
