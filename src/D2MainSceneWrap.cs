/*
 * Exposes D2MainScene to Lua through ToLua. Register declares it as a child of D2SceneBace and
 * binds a zero-argument constructor, sixteen methods and four read-only properties. Each method
 * callback takes the scene from slot 1, checks the exact argument count and types, forwards the
 * call to the scene, and pushes at most one result. The four Play wrappers push an int result as a
 * Lua integer. StopEffect, GetEffectByGUID and IsEffectFinished each take an int truncated from
 * the number in slot 2. Failures in any callback become Lua errors via toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;
using cs;

public class D2MainSceneWrap
{
	/// <summary>
	/// Delegate cache used by Register. Each field starts null and is filled on the first Register,
	/// so repeated registrations reuse one delegate per callback, and the static field keeps it
	/// reachable.
	/// </summary>
	static LuaCSFunction s_Init = null;
	static LuaCSFunction s_Destroy = null;
	static LuaCSFunction s_UpdateScene = null;
	static LuaCSFunction s_FindBuildingByName = null;
	static LuaCSFunction s_FindBuildingRectTransformByName = null;
	static LuaCSFunction s_SetCameraActive = null;
	static LuaCSFunction s_SetBuildRedPointVisible = null;
	static LuaCSFunction s_GetBuildRedPointScreenPos = null;
	static LuaCSFunction s_GetScreenWidth = null;
	static LuaCSFunction s_PlaySpine = null;
	static LuaCSFunction s_PlayPar = null;
	static LuaCSFunction s_PlayScenePar = null;
	static LuaCSFunction s_PlaySceneSpine = null;
	static LuaCSFunction s_StopEffect = null;
	static LuaCSFunction s_GetEffectByGUID = null;
	static LuaCSFunction s_IsEffectFinished = null;
	/// <summary>
	/// The constructor delegate is assigned at class initialisation rather than lazily, so Register
	/// hands it over with no null check.
	/// </summary>
	static LuaCSFunction s__CreateD2MainScene = _CreateD2MainScene;
	static LuaCSFunction s_get_sceneRoot = null;
	static LuaCSFunction s_get_effectRoot = null;
	static LuaCSFunction s_get_sceneCamera = null;
	static LuaCSFunction s_get_cameraController = null;

	public static void Register(LuaState L)
	{
		// Naming D2SceneBace as the base makes members bound on that class reachable from Lua
		// through D2MainScene too.
		L.BeginClass(typeof (D2MainScene), typeof (D2SceneBace));
		L.RegFunction("Init", s_Init == null ? s_Init = new LuaCSFunction(Init) : s_Init);
		L.RegFunction("Destroy", s_Destroy == null ? s_Destroy = new LuaCSFunction(Destroy) : s_Destroy);
		L.RegFunction("UpdateScene", s_UpdateScene == null ? s_UpdateScene = new LuaCSFunction(UpdateScene) : s_UpdateScene);
		L.RegFunction("FindBuildingByName", s_FindBuildingByName == null ? s_FindBuildingByName = new LuaCSFunction(FindBuildingByName) : s_FindBuildingByName);
		L.RegFunction("FindBuildingRectTransformByName", s_FindBuildingRectTransformByName == null ? s_FindBuildingRectTransformByName = new LuaCSFunction(FindBuildingRectTransformByName) : s_FindBuildingRectTransformByName);
		L.RegFunction("SetCameraActive", s_SetCameraActive == null ? s_SetCameraActive = new LuaCSFunction(SetCameraActive) : s_SetCameraActive);
		L.RegFunction("SetBuildRedPointVisible", s_SetBuildRedPointVisible == null ? s_SetBuildRedPointVisible = new LuaCSFunction(SetBuildRedPointVisible) : s_SetBuildRedPointVisible);
		L.RegFunction("GetBuildRedPointScreenPos", s_GetBuildRedPointScreenPos == null ? s_GetBuildRedPointScreenPos = new LuaCSFunction(GetBuildRedPointScreenPos) : s_GetBuildRedPointScreenPos);
		L.RegFunction("GetScreenWidth", s_GetScreenWidth == null ? s_GetScreenWidth = new LuaCSFunction(GetScreenWidth) : s_GetScreenWidth);
		L.RegFunction("PlaySpine", s_PlaySpine == null ? s_PlaySpine = new LuaCSFunction(PlaySpine) : s_PlaySpine);
		L.RegFunction("PlayPar", s_PlayPar == null ? s_PlayPar = new LuaCSFunction(PlayPar) : s_PlayPar);
		L.RegFunction("PlayScenePar", s_PlayScenePar == null ? s_PlayScenePar = new LuaCSFunction(PlayScenePar) : s_PlayScenePar);
		L.RegFunction("PlaySceneSpine", s_PlaySceneSpine == null ? s_PlaySceneSpine = new LuaCSFunction(PlaySceneSpine) : s_PlaySceneSpine);
		L.RegFunction("StopEffect", s_StopEffect == null ? s_StopEffect = new LuaCSFunction(StopEffect) : s_StopEffect);
		L.RegFunction("GetEffectByGUID", s_GetEffectByGUID == null ? s_GetEffectByGUID = new LuaCSFunction(GetEffectByGUID) : s_GetEffectByGUID);
		L.RegFunction("IsEffectFinished", s_IsEffectFinished == null ? s_IsEffectFinished = new LuaCSFunction(IsEffectFinished) : s_IsEffectFinished);
		L.RegFunction("New", s__CreateD2MainScene);
		// Binding __tostring to ToLua.op_ToString lets tostring(scene) in Lua produce a string for
		// the wrapped object.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// The setter slot is null for sceneRoot, effectRoot, sceneCamera and cameraController, so
		// these four are read-only from Lua and only getters are defined below.
		L.RegVar("sceneRoot", s_get_sceneRoot == null ? s_get_sceneRoot = new LuaCSFunction(get_sceneRoot) : s_get_sceneRoot, null);
		L.RegVar("effectRoot", s_get_effectRoot == null ? s_get_effectRoot = new LuaCSFunction(get_effectRoot) : s_get_effectRoot, null);
		L.RegVar("sceneCamera", s_get_sceneCamera == null ? s_get_sceneCamera = new LuaCSFunction(get_sceneCamera) : s_get_sceneCamera, null);
		L.RegVar("cameraController", s_get_cameraController == null ? s_get_cameraController = new LuaCSFunction(get_cameraController) : s_get_cameraController, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateD2MainScene(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New takes no arguments, so D2MainScene.New() succeeds and a call with any argument
			// raises a Lua error. The object pushed here is the kind that D2MainCityEntityWrap's
			// constructor checks for in its first slot.
			if (count == 0)
			{
				D2MainScene obj = new D2MainScene();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: D2MainScene.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		try
		{
			// Four slots are expected: the scene, a string, and two Vector3Int values that
			// StackTraits reads from slots 3 and 4. A wrong count or type raises a Lua error
			// before Init runs.
			ToLua.CheckArgsCount(L, 4);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			Vector3Int arg1 = StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			obj.Init(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			obj.Destroy();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			// The Lua number is narrowed to float before UpdateScene receives it.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateScene(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindBuildingByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			cs.ClickEntity o = obj.FindBuildingByName(arg0);
			// ToLua.Push is used for the ClickEntity result, while the RectTransform, GameObject
			// and Camera results below go through PushSealed.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FindBuildingRectTransformByName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.RectTransform o = obj.FindBuildingRectTransformByName(arg0);
			// PushSealed pushes using the declared type, which fits RectTransform because a sealed
			// type has no subclasses whose members could be missed.
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetCameraActive(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBuildRedPointVisible(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SetBuildRedPointVisible(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuildRedPointScreenPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.Vector3 o = obj.GetBuildRedPointScreenPos(arg0);
			// The Vector3 result is handed to ToLua.Push as a value and counts as the single
			// return value.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScreenWidth(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			int o = obj.GetScreenWidth();
			// The width is an int, so it is pushed with lua_pushinteger and reaches Lua as a whole
			// number.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySpine(IntPtr L)
	{
		try
		{
			// Seven slots are expected: the scene, two strings, two Vector3Int values, a boolean
			// and a number. The number is truncated to int, so 3.7 becomes 3. The int that
			// PlaySpine returns is pushed as a Lua integer.
			ToLua.CheckArgsCount(L, 7);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			Vector3Int arg3 = StackTraits<Vector3Int>.Check(L, 5);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
			int o = obj.PlaySpine(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayPar(IntPtr L)
	{
		try
		{
			// PlayPar takes one string fewer than PlaySpine, so it checks six slots, and a call
			// written with PlaySpine's argument list fails the count check.
			ToLua.CheckArgsCount(L, 6);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			Vector3Int arg1 = StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			int o = obj.PlayPar(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayScenePar(IntPtr L)
	{
		try
		{
			// PlayScenePar uses the same six-slot layout as PlayPar, and PlaySceneSpine below uses
			// PlaySpine's seven. Each wrapper differs from its twin only in the scene method it
			// forwards to.
			ToLua.CheckArgsCount(L, 6);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			Vector3Int arg1 = StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			int o = obj.PlayScenePar(arg0, arg1, arg2, arg3, arg4);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySceneSpine(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 7);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			Vector3Int arg3 = StackTraits<Vector3Int>.Check(L, 5);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
			int o = obj.PlaySceneSpine(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopEffect(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			// The number in slot 2 is truncated to int: a whole number such as 12 arrives
			// unchanged, while 12.5 would become 12.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.StopEffect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEffectByGUID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			EffectBase o = obj.GetEffectByGUID(arg0);
			// The EffectBase result is pushed with PushObject rather than PushSealed, the same way
			// cameraController is pushed below.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsEffectFinished(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainScene obj = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.IsEffectFinished(arg0);
			// The result is pushed as a Lua boolean, so scripts get true or false rather than a
			// number.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sceneRoot(IntPtr L)
	{
		// o lives outside the try so that the catch can hand the value read from slot 1, possibly
		// null, to toluaL_exception along with the property-specific nil message.
		object o = null;

		try
		{
			// ToObject does no type check. If slot 1 holds nil, o is null, reading sceneRoot
			// throws, and the catch reports it with the message naming sceneRoot.
			o = ToLua.ToObject(L, 1);
			D2MainScene obj = (D2MainScene)o;
			UnityEngine.GameObject ret = obj.sceneRoot;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sceneRoot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_effectRoot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2MainScene obj = (D2MainScene)o;
			UnityEngine.GameObject ret = obj.effectRoot;
			// effectRoot is a GameObject like sceneRoot, so it is pushed the same way with
			// PushSealed.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index effectRoot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sceneCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2MainScene obj = (D2MainScene)o;
			UnityEngine.Camera ret = obj.sceneCamera;
			// The Camera is pushed with PushSealed under its declared type.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sceneCamera on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cameraController(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2MainScene obj = (D2MainScene)o;
			// cameraController is a cs.D2SceneCameraDrag and is pushed with PushObject, unlike the
			// three Unity-typed getters above, which use PushSealed.
			cs.D2SceneCameraDrag ret = obj.cameraController;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraController on a nil value");
		}
	}
}
