/*
 * Exposes cs.AssetDesc to Lua through the ToLua binding layer. Register builds a class table whose
 * functions and read-only properties each map to a static callback. Each callback reads its
 * arguments from the Lua stack, forwards them to the matching AssetDesc member, pushes any result
 * and returns how many values it pushed. Instance calls expect the AssetDesc at stack index 1, so
 * Lua calls them with colon syntax. A C# exception in any callback becomes a Lua error instead of
 * escaping across the native boundary.
 */
using System;
using LuaInterface;

public class cs_AssetDescWrap
{
    public static void Register(LuaState L)
    {
        // With System.Object as the base, Lua lookups that miss here fall through to object-level
        // members. BeginClass is paired with the EndClass below, and every registration between
        // them lands on this class.
        L.BeginClass(typeof(cs.AssetDesc), typeof(System.Object));
        L.RegFunction("CanUnload", CanUnload);
        L.RegFunction("RefreshState", RefreshState);
        L.RegFunction("CreateAssetRef", CreateAssetRef);
        L.RegFunction("DestroyAssetRef", DestroyAssetRef);
        L.RegFunction("Load", Load);
        L.RegFunction("UnLoad", UnLoad);
        L.RegFunction("Tick", Tick);
        // New is the Lua-side constructor, and __tostring routes tostring on an instance through
        // the object's ToString.
        L.RegFunction("New", _Createcs_AssetDesc);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each property gets a null setter, so these six values can be read from Lua but not
        // assigned.
        L.RegVar("Path", get_Path, null);
        L.RegVar("Type", get_Type, null);
        L.RegVar("Hot", get_Hot, null);
        L.RegVar("LoadState", get_LoadState, null);
        L.RegVar("Progress", get_Progress, null);
        L.RegVar("Package", get_Package, null);
        L.EndClass();
    }

    /// <summary>
    /// The attribute marks the method as a native callback so Lua can invoke it under ahead-of-time
    /// compilation; every wrapper here carries it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _Createcs_AssetDesc(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only the path-plus-Type form is accepted. For example, AssetDesc.New(path) leaves
            // one value on the stack and falls through to the error below.
            if (count == 2)
            {
                string arg0 = ToLua.CheckString(L, 1);
                Type arg1 = ToLua.CheckMonoType(L, 2);
                cs.AssetDesc obj = new cs.AssetDesc(arg0, arg1);
                ToLua.PushObject(L, obj);
                return 1;
            }
            // luaL_throw raises a Lua error; the return only satisfies the int signature.
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: cs.AssetDesc.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CanUnload(IntPtr L)
    {
        try
        {
            // Exactly one value, the instance itself, is allowed; an extra argument raises an
            // error instead of being ignored.
            ToLua.CheckArgsCount(L, 1);
            // CheckObject raises a Lua type error when index 1 holds an object of another type,
            // before the method runs.
            cs.AssetDesc obj = (cs.AssetDesc)ToLua.CheckObject(L, 1, typeof(cs.AssetDesc));
            bool o = obj.CanUnload();
            LuaDLL.lua_pushboolean(L, o);
            // The returned count tells Lua how many pushed values to hand back: 1 here, 0 for void
            // methods such as RefreshState.
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RefreshState(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)ToLua.CheckObject(L, 1, typeof(cs.AssetDesc));
            obj.RefreshState();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateAssetRef(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)ToLua.CheckObject(L, 1, typeof(cs.AssetDesc));
            UnityEngine.Object o = obj.CreateAssetRef();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DestroyAssetRef(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)ToLua.CheckObject(L, 1, typeof(cs.AssetDesc));
            obj.DestroyAssetRef();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Load(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            cs.AssetDesc obj = (cs.AssetDesc)ToLua.CheckObject(L, 1, typeof(cs.AssetDesc));
            // The second argument must be an actual Lua boolean; a number is rejected rather than
            // coerced.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.Load(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UnLoad(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)ToLua.CheckObject(L, 1, typeof(cs.AssetDesc));
            obj.UnLoad();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Tick(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            cs.AssetDesc obj = (cs.AssetDesc)ToLua.CheckObject(L, 1, typeof(cs.AssetDesc));
            // Lua numbers arrive as double and are narrowed to float, so 0.1 reaches Tick as the
            // nearest float value.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.Tick(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Path(IntPtr L)
    {
        // Declared outside the try so the catch can pass whatever was read, possibly null, to the
        // error formatter.
        object o = null;

        try
        {
            // Unlike the method wrappers, the getters use ToObject without a type check. A nil
            // self becomes null, the property read then throws, and the catch reports it with the
            // nil-index message.
            o = ToLua.ToObject(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)o;
            string ret = obj.Path;
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Path on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Type(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)o;
            Type ret = obj.Type;
            // Type, LoadState and Package are pushed as objects, while Path, Hot and Progress go
            // over as plain Lua strings and numbers.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Type on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Hot(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)o;
            float ret = obj.Hot;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Hot on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LoadState(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)o;
            cs.EAssetLoadState ret = obj.LoadState;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LoadState on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Progress(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)o;
            float ret = obj.Progress;
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Progress on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Package(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            cs.AssetDesc obj = (cs.AssetDesc)o;
            cs.AssetPackage ret = obj.Package;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index Package on a nil value");
        }
    }
}
