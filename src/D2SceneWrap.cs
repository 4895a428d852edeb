/*
 * Exposes D2Scene to Lua with D2SceneBace registered as its base class. It binds two static
 * functions (Get and GenGUID), instance methods for scene setup and effect playback, and four
 * read-only properties. Every callback validates the exact Lua argument count, converts stack
 * slots to C# values, calls the matching D2Scene member and pushes at most one result. The effect
 * calls exchange plain integers: the four Play methods and GenGUID return one, and StopEffect,
 * GetEffectByGUID and IsEffectFinished each take one.
 */
using System;
using LuaInterface;
public class D2SceneWrap {
	public static void Register(LuaState L) {
		L.BeginClass(typeof(D2Scene), typeof(D2SceneBace), null);
		// Get and GenGUID are static on D2Scene; the rest are instance methods whose Lua calls
		// must pass the scene as the first argument.
		L.RegFunction("Get", new LuaCSFunction(D2SceneWrap.Get));
		L.RegFunction("Init", new LuaCSFunction(D2SceneWrap.Init));
		L.RegFunction("SetBattleCameraData", new LuaCSFunction(D2SceneWrap.SetBattleCameraData));
		L.RegFunction("Destroy", new LuaCSFunction(D2SceneWrap.Destroy));
		L.RegFunction("UpdateScene", new LuaCSFunction(D2SceneWrap.UpdateScene));
		L.RegFunction("GenGUID", new LuaCSFunction(D2SceneWrap.GenGUID));
		L.RegFunction("PlaySpine", new LuaCSFunction(D2SceneWrap.PlaySpine));
		L.RegFunction("PlayPar", new LuaCSFunction(D2SceneWrap.PlayPar));
		L.RegFunction("PlayScenePar", new LuaCSFunction(D2SceneWrap.PlayScenePar));
		L.RegFunction("PlaySceneSpine", new LuaCSFunction(D2SceneWrap.PlaySceneSpine));
		L.RegFunction("StopEffect", new LuaCSFunction(D2SceneWrap.StopEffect));
		L.RegFunction("GetEffectByGUID", new LuaCSFunction(D2SceneWrap.GetEffectByGUID));
		L.RegFunction("IsEffectFinished", new LuaCSFunction(D2SceneWrap.IsEffectFinished));
		L.RegFunction("New", new LuaCSFunction(_CreateD2Scene));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));


		// sceneRoot and sceneCamera are bound again here with getters that cast the instance to
		// D2Scene rather than D2SceneBace; effectRoot is not bound in this class.
		L.RegVar("sceneRoot", new LuaCSFunction(D2SceneWrap.get_sceneRoot), null);
		L.RegVar("sceneCamera", new LuaCSFunction(D2SceneWrap.get_sceneCamera), null);
		L.RegVar("parallax", new LuaCSFunction(D2SceneWrap.get_parallax), null);
		L.RegVar("cameraController", new LuaCSFunction(D2SceneWrap.get_cameraController), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateD2Scene(IntPtr L) {
		try {
			int count = LuaDLL.lua_gettop(L);

			// As with the base class, only the zero-argument form of D2Scene.New is accepted.
			if (count == 0)
			{
				D2Scene obj = new D2Scene();
				ToLua.PushObject(L, obj);
				return 1;
			}
			
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: D2Scene.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			// Get takes no self argument, so Lua must call it with a dot, D2Scene.Get(); the colon
			// form passes one value and fails this count check.
			ToLua.CheckArgsCount(L, 0);
			D2Scene o = D2Scene.Get();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// The count includes the instance in slot 1: a Lua call scene:Init(name, a, b) puts
			// scene, the string and the two Vector3Int values in slots 1 to 4.
			ToLua.CheckArgsCount(L, 4);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			Vector3Int arg1 = StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			obj.Init(arg0, arg1, arg2);
			// Methods with no result return 0 so Lua receives no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBattleCameraData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			obj.SetBattleCameraData();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			obj.Destroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			// luaL_checknumber yields a double, and the cast to Int32 drops any fraction: a Lua
			// value 2.9 becomes 2, and -2.9 becomes -2.
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateScene(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GenGUID(IntPtr L)
	{
		try
		{
			// GenGUID is static like Get, so it takes no arguments, and its Int32 result is pushed
			// as a Lua integer.
			ToLua.CheckArgsCount(L, 0);
			System.Int32 o = D2Scene.GenGUID();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlaySpine(IntPtr L)
	{
		try
		{
			// Seven slots: the instance, two strings, two Vector3Int values, a boolean and an
			// integer, in the same order as PlaySpine's parameters; PlaySceneSpine uses the same
			// layout.
			ToLua.CheckArgsCount(L, 7);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			Vector3Int arg3 = StackTraits<Vector3Int>.Check(L, 5);
			// The sixth slot is read with luaL_checkboolean, so it must be a Lua boolean rather
			// than any truthy value.
			System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 6);
			System.Int32 arg5 = (System.Int32)LuaDLL.luaL_checknumber(L, 7);
			System.Int32 o = obj.PlaySpine(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayPar(IntPtr L)
	{
		try
		{
			// Six slots: PlayPar and PlayScenePar take one string instead of two, so the
			// Vector3Int, boolean and integer arguments each sit one slot lower than in PlaySpine.
			ToLua.CheckArgsCount(L, 6);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			Vector3Int arg1 = StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
			System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
			System.Int32 o = obj.PlayPar(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayScenePar(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			Vector3Int arg1 = StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
			System.Int32 arg4 = (System.Int32)LuaDLL.luaL_checknumber(L, 6);
			System.Int32 o = obj.PlayScenePar(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlaySceneSpine(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			Vector3Int arg3 = StackTraits<Vector3Int>.Check(L, 5);
			System.Boolean arg4 = LuaDLL.luaL_checkboolean(L, 6);
			System.Int32 arg5 = (System.Int32)LuaDLL.luaL_checknumber(L, 7);
			System.Int32 o = obj.PlaySceneSpine(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopEffect(IntPtr L)
	{
		try
		{
			// StopEffect takes the instance and one integer, truncated the same way as in
			// UpdateScene, and pushes nothing back.
			ToLua.CheckArgsCount(L, 2);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			obj.StopEffect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetEffectByGUID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The EffectBase result is pushed with PushObject, the same call used for D2Scene
			// instances.
			EffectBase o = obj.GetEffectByGUID(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsEffectFinished(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Scene obj = (D2Scene)ToLua.CheckObject<D2Scene>(L, 1);
			System.Int32 arg0 = (System.Int32)LuaDLL.luaL_checknumber(L, 2);
			// The result is pushed as a Lua boolean, so Lua receives true or false.
			System.Boolean o = obj.IsEffectFinished(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			// ToObject reads slot 1 without a type check; the cast that follows is where a wrong
			// object type fails, and o is kept so the catch can report a nil instance with the
			// message below.
			o = ToLua.ToObject(L, 1);
			D2Scene obj = (D2Scene)o;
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
	static int get_sceneCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Scene obj = (D2Scene)o;
			UnityEngine.Camera ret = obj.sceneCamera;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sceneCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_parallax(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Scene obj = (D2Scene)o;
			FreeParallax ret = obj.parallax;
			// Casting to UnityEngine.Object selects the ToLua.Push overload for Unity objects,
			// unlike the PushSealed calls in the GameObject and Camera getters.
			ToLua.Push(L, (UnityEngine.Object)ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parallax on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cameraController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Scene obj = (D2Scene)o;
			// cs.D2CameraController is pushed with PushObject, as D2Scene and EffectBase are.
			cs.D2CameraController ret = obj.cameraController;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraController on a nil value");
		}
	}
}
