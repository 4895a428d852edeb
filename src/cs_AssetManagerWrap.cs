/*
 * Exposes cs.AssetManager to Lua through the ToLua binding layer, in the same shape as the
 * AssetDesc wrapper. Register builds the class table, and each static callback unpacks the Lua
 * stack, calls the manager and pushes the result. Each overloaded C# method is reached through one
 * Lua name, and the callback picks the overload from the number of stack values, counting the
 * manager at index 1. LoadAsset returns AssetDesc objects and CreateObject returns AssetObj
 * objects. DestroyObject and DestroyObjectImmediately take an AssetObj back in.
 */
using System;
using LuaInterface;
using System.Collections.Generic;

public class cs_AssetManagerWrap
{
    public static void Register(LuaState L)
    {
        // The base is the generic Singleton type, so Lua lookups that miss on AssetManager
        // continue into the members registered for that base.
        L.BeginClass(typeof(cs.AssetManager), typeof(cs.Singleton<cs.AssetManager>));
        L.RegFunction("LoadAsset", LoadAsset);
        L.RegFunction("CreateObject", CreateObject);
        L.RegFunction("DestroyObject", DestroyObject);
        L.RegFunction("DestroyObjectImmediately", DestroyObjectImmediately);
        L.RegFunction("ReInit", ReInit);
        L.RegFunction("Tick", Tick);
        L.RegFunction("GetPackageNameByMediaPath", GetPackageNameByMediaPath);
        L.RegFunction("GetAssetPackage", GetAssetPackage);
        L.RegFunction("GetDependAssetPackages", GetDependAssetPackages);
        // New calls the parameterless constructor directly instead of going through the singleton
        // base.
        L.RegFunction("New", _Createcs_AssetManager);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // All three variables are read-only from Lua. mediaPath is static, while assetUpdate and
        // isInited are read from an instance.
        L.RegVar("mediaPath", get_mediaPath, null);
        L.RegVar("assetUpdate", get_assetUpdate, null);
        L.RegVar("isInited", get_isInited, null);
        L.EndClass();
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _Createcs_AssetManager(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Only an empty call is accepted; AssetManager.New(x) leaves one value on the stack
            // and hits the error below.
            if (count == 0)
            {
                cs.AssetManager obj = new cs.AssetManager();
                ToLua.PushObject(L, obj);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: cs.AssetManager.New");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LoadAsset(IntPtr L)
    {
        try
        {
            // The count includes self. mgr:LoadAsset(path) gives 2, adding a Type gives 3, and
            // adding a boolean gives 4. A bare mgr:LoadAsset() gives 1 and reaches the throw.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
                string arg0 = ToLua.CheckString(L, 2);
                cs.AssetDesc o = obj.LoadAsset(arg0);
                ToLua.PushObject(L, o);
                return 1;
            }
            else if (count == 3)
            {
                cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
                string arg0 = ToLua.CheckString(L, 2);
                Type arg1 = ToLua.CheckMonoType(L, 3);
                cs.AssetDesc o = obj.LoadAsset(arg0, arg1);
                ToLua.PushObject(L, o);
                return 1;
            }
            else if (count == 4)
            {
                cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
                string arg0 = ToLua.CheckString(L, 2);
                Type arg1 = ToLua.CheckMonoType(L, 3);
                // The flag must be an actual Lua boolean; a number in this position is rejected
                // rather than treated as true or false.
                bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
                cs.AssetDesc o = obj.LoadAsset(arg0, arg1, arg2);
                ToLua.PushObject(L, o);
                return 1;
            }
            // Reached for any other stack size; the raised Lua error names the method so the
            // failing call is easy to find.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: cs.AssetManager.LoadAsset");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateObject(IntPtr L)
    {
        try
        {
            // This uses the same count dispatch with one more level. Counts of 2 to 5 add, in
            // order, the path, a Type and two booleans, and each overload has one more parameter
            // than the previous one.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
                string arg0 = ToLua.CheckString(L, 2);
                cs.AssetObj o = obj.CreateObject(arg0);
                ToLua.PushObject(L, o);
                return 1;
            }
            else if (count == 3)
            {
                cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
                string arg0 = ToLua.CheckString(L, 2);
                Type arg1 = ToLua.CheckMonoType(L, 3);
                cs.AssetObj o = obj.CreateObject(arg0, arg1);
                ToLua.PushObject(L, o);
                return 1;
            }
            else if (count == 4)
            {
                cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
                string arg0 = ToLua.CheckString(L, 2);
                Type arg1 = ToLua.CheckMonoType(L, 3);
                bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
                cs.AssetObj o = obj.CreateObject(arg0, arg1, arg2);
                ToLua.PushObject(L, o);
                return 1;
            }
            else if (count == 5)
            {
                cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
                string arg0 = ToLua.CheckString(L, 2);
                Type arg1 = ToLua.CheckMonoType(L, 3);
                bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
                // The flags are positional, so to supply the second boolean a caller must also
                // pass the Type and the first boolean explicitly.
                bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
                cs.AssetObj o = obj.CreateObject(arg0, arg1, arg2, arg3);
                ToLua.PushObject(L, o);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: cs.AssetManager.CreateObject");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DestroyObject(IntPtr L)
    {
        try
        {
            // Exactly the manager and one AssetObj are allowed. The AssetObj is type-checked, so
            // passing an AssetDesc raises a type error before DestroyObject runs.
            ToLua.CheckArgsCount(L, 2);
            cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
            cs.AssetObj arg0 = (cs.AssetObj)ToLua.CheckObject(L, 2, typeof(cs.AssetObj));
            obj.DestroyObject(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DestroyObjectImmediately(IntPtr L)
    {
        try
        {
            // The checks match DestroyObject; the two wrappers differ only in which manager method
            // they call.
            ToLua.CheckArgsCount(L, 2);
            cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
            cs.AssetObj arg0 = (cs.AssetObj)ToLua.CheckObject(L, 2, typeof(cs.AssetObj));
            obj.DestroyObjectImmediately(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReInit(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
            obj.ReInit();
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
            cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
            // The value is narrowed from Lua's double to float, as in the AssetDesc Tick wrapper.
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
    static int GetPackageNameByMediaPath(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
            string arg0 = ToLua.CheckString(L, 2);
            string o = obj.GetPackageNameByMediaPath(arg0);
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAssetPackage(IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            // Two values call GetAssetPackage with just the name; a third value must be a boolean
            // and is passed through as the second parameter.
            if (count == 2)
            {
                cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
                string arg0 = ToLua.CheckString(L, 2);
                cs.AssetPackage o = obj.GetAssetPackage(arg0);
                ToLua.PushObject(L, o);
                return 1;
            }
            else if (count == 3)
            {
                cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
                string arg0 = ToLua.CheckString(L, 2);
                bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
                cs.AssetPackage o = obj.GetAssetPackage(arg0, arg1);
                ToLua.PushObject(L, o);
                return 1;
            }
            return LuaDLL.luaL_throw(L, "invalid arguments to method: cs.AssetManager.GetAssetPackage");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDependAssetPackages(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            cs.AssetManager obj = (cs.AssetManager)ToLua.CheckObject(L, 1, typeof(cs.AssetManager));
            string arg0 = ToLua.CheckString(L, 2);
            // The list is pushed as one object of its exact List type instead of being copied into
            // a Lua table, so Lua works with it through that type's members.
            List<cs.AssetPackage> o = obj.GetDependAssetPackages(arg0);
            ToLua.PushSealed(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mediaPath(IntPtr L)
    {
        try
        {
            // No stack argument is read, so mediaPath can be read from the class table itself as
            // well as from an instance.
            LuaDLL.lua_pushstring(L, cs.AssetManager.mediaPath);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_assetUpdate(IntPtr L)
    {
        object o = null;

        try
        {
            // As with the AssetDesc getters, self is not type-checked here. A nil self makes the
            // member access throw, and the catch reports it with the nil-index message.
            o = ToLua.ToObject(L, 1);
            cs.AssetManager obj = (cs.AssetManager)o;
            cs.AssetUpdate ret = obj.assetUpdate;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index assetUpdate on a nil value");
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isInited(IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            cs.AssetManager obj = (cs.AssetManager)o;
            bool ret = obj.isInited;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isInited on a nil value");
        }
    }
}
