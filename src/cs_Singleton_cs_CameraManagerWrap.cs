/*
 * Binds Singleton<CameraManager> into Lua as Singleton_cs_CameraManager. Get and GetByType push
 * the CameraManager returned by the matching static call, and Destroy forwards with no result.
 * Each callback enforces an exact argument count and converts exceptions into Lua errors.
 */
using LuaInterface;
using System;
using UnityEngine;
using cs;
public class cs_Singleton_cs_CameraManagerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Singleton<CameraManager>), typeof(System.Object), "Singleton_cs_CameraManager");
		L.RegFunction("Get", Get);
		L.RegFunction("GetByType", GetByType);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			CameraManager o = Singleton<CameraManager>.Get();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetByType(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckMonoType reads slot 1 as a System.Type, and GetByType returns the CameraManager
			// resolved for that type.
			Type arg0 = ToLua.CheckMonoType(L, 1);
			CameraManager o = Singleton<CameraManager>.GetByType(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Singleton<CameraManager>.Destroy();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
