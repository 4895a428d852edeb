/*
 * Exposes D2SceneBace to Lua through the ToLua runtime, and Register must run against a LuaState
 * before Lua code can use the type. Register binds a zero-argument constructor, string conversion
 * and three read-only properties to the static callbacks below. Each callback reads the Lua stack,
 * forwards to the C# object, pushes the result and returns how many values it pushed, turning any
 * C# exception into a Lua error.
 */
using System;
using LuaInterface;
public class D2SceneBaceWrap {
	public static void Register(LuaState L) {
		L.BeginClass(typeof(D2SceneBace), typeof(System.Object), null);
		L.RegFunction("New", new LuaCSFunction(_CreateD2SceneBace));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));


		// Passing null as the setter makes these properties read-only from Lua.
		L.RegVar("sceneRoot", new LuaCSFunction(D2SceneBaceWrap.get_sceneRoot), null);
		L.RegVar("effectRoot", new LuaCSFunction(D2SceneBaceWrap.get_effectRoot), null);
		L.RegVar("sceneCamera", new LuaCSFunction(D2SceneBaceWrap.get_sceneCamera), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateD2SceneBace(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// Only New() with no arguments builds an object; a call such as D2SceneBace.New(x)
			// reaches luaL_throw.
			if (count == 0)
			{
				D2SceneBace obj = new D2SceneBace();
				ToLua.PushObject(L, obj);
				return 1;
			}
			
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: D2SceneBace.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sceneRoot(IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 holds the instance, and o is captured before the cast so the catch below can
			// pass it to toluaL_exception, together with the nil-index message, when the cast or
			// property read fails.
			o = ToLua.ToObject(L, 1);
			D2SceneBace obj = (D2SceneBace)o;
			UnityEngine.GameObject ret = obj.sceneRoot;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sceneRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_effectRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2SceneBace obj = (D2SceneBace)o;
			UnityEngine.GameObject ret = obj.effectRoot;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index effectRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sceneCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2SceneBace obj = (D2SceneBace)o;
			UnityEngine.Camera ret = obj.sceneCamera;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sceneCamera on a nil value");
		}
	}
}
