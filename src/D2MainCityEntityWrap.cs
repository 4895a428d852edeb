/*
 * Exposes D2MainCityEntity to Lua through ToLua. Register declares the class as a child of
 * D2Entity and binds a constructor, five methods and two read-write properties to static
 * callbacks. Each callback reads its arguments from the Lua stack, with the entity in slot 1 for
 * methods and properties. It checks their count and types, calls the C# member, and returns how
 * many values it pushed back. Any C# exception is caught and turned into a Lua error through
 * toluaL_exception.
 */
using System;
using LuaInterface;
using UnityEngine;
using cs;

public class D2MainCityEntityWrap
{
	/// <summary>
	/// Delegate cache used by Register. Each field starts null and is filled on the first Register,
	/// so later registrations reuse the same delegate, and the static field keeps it reachable.
	/// </summary>
	static LuaCSFunction s_InitGraph = null;
	static LuaCSFunction s_ClearGraph = null;
	static LuaCSFunction s_UpdateGraph = null;
	static LuaCSFunction s_SetNextPos = null;
	static LuaCSFunction s_SetEntitySpeed = null;
	/// <summary>
	/// Unlike the other fields, the constructor delegate is created when the class is initialised,
	/// so Register passes it straight through without a null check.
	/// </summary>
	static LuaCSFunction s__CreateD2MainCityEntity = _CreateD2MainCityEntity;
	static LuaCSFunction s_get_rootPath = null;
	static LuaCSFunction s_set_rootPath = null;
	static LuaCSFunction s_get_isParticipateInSceneSort = null;
	static LuaCSFunction s_set_isParticipateInSceneSort = null;

	public static void Register(LuaState L)
	{
		// Giving D2Entity as the base type lets Lua reach members bound on the parent class
		// through this type as well.
		L.BeginClass(typeof (D2MainCityEntity), typeof (D2Entity));
		L.RegFunction("InitGraph", s_InitGraph == null ? s_InitGraph = new LuaCSFunction(InitGraph) : s_InitGraph);
		L.RegFunction("ClearGraph", s_ClearGraph == null ? s_ClearGraph = new LuaCSFunction(ClearGraph) : s_ClearGraph);
		L.RegFunction("UpdateGraph", s_UpdateGraph == null ? s_UpdateGraph = new LuaCSFunction(UpdateGraph) : s_UpdateGraph);
		L.RegFunction("SetNextPos", s_SetNextPos == null ? s_SetNextPos = new LuaCSFunction(SetNextPos) : s_SetNextPos);
		L.RegFunction("SetEntitySpeed", s_SetEntitySpeed == null ? s_SetEntitySpeed = new LuaCSFunction(SetEntitySpeed) : s_SetEntitySpeed);
		L.RegFunction("New", s__CreateD2MainCityEntity);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Both a getter and a setter are passed for rootPath and isParticipateInSceneSort, so Lua
		// scripts can read and assign them.
		L.RegVar("rootPath", s_get_rootPath == null ? s_get_rootPath = new LuaCSFunction(get_rootPath) : s_get_rootPath, s_set_rootPath == null ? s_set_rootPath = new LuaCSFunction(set_rootPath) : s_set_rootPath);
		L.RegVar("isParticipateInSceneSort", s_get_isParticipateInSceneSort == null ? s_get_isParticipateInSceneSort = new LuaCSFunction(get_isParticipateInSceneSort) : s_get_isParticipateInSceneSort, s_set_isParticipateInSceneSort == null ? s_set_isParticipateInSceneSort = new LuaCSFunction(set_isParticipateInSceneSort) : s_set_isParticipateInSceneSort);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateD2MainCityEntity(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The count covers only the arguments given to New: D2MainCityEntity.New(scene, 7) has
			// count 2, and any other count raises a Lua error. The uint cast truncates the number,
			// so 7.8 becomes 7.
			if (count == 2)
			{
				D2MainScene arg0 = (D2MainScene)ToLua.CheckObject<D2MainScene>(L, 1);
				uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
				D2MainCityEntity obj = new D2MainCityEntity(arg0, arg1);
				// Returning 1 tells Lua that one value, the new entity, is on the stack; the void
				// wrappers below return 0.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: D2MainCityEntity.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitGraph(IntPtr L)
	{
		try
		{
			// The checked count includes the entity itself, so a colon call entity:InitGraph()
			// supplies exactly 1.
			ToLua.CheckArgsCount(L, 1);
			D2MainCityEntity obj = (D2MainCityEntity)ToLua.CheckObject<D2MainCityEntity>(L, 1);
			obj.InitGraph();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearGraph(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2MainCityEntity obj = (D2MainCityEntity)ToLua.CheckObject<D2MainCityEntity>(L, 1);
			obj.ClearGraph();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateGraph(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainCityEntity obj = (D2MainCityEntity)ToLua.CheckObject<D2MainCityEntity>(L, 1);
			// The Lua number is truncated to int, so 2.9 becomes 2 before UpdateGraph sees it.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateGraph(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetNextPos(IntPtr L)
	{
		try
		{
			// Dispatches on the argument count including self. entity:SetNextPos(x, y, z) gives 4
			// and selects the three-float overload. Adding a function argument gives 5 and selects
			// the overload taking a LuaFunction. Any other count raises a Lua error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 4)
			{
				D2MainCityEntity obj = (D2MainCityEntity)ToLua.CheckObject<D2MainCityEntity>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.SetNextPos(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				D2MainCityEntity obj = (D2MainCityEntity)ToLua.CheckObject<D2MainCityEntity>(L, 1);
				float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				LuaFunction arg3 = ToLua.CheckLuaFunction(L, 5);
				obj.SetNextPos(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: D2MainCityEntity.SetNextPos");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEntitySpeed(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2MainCityEntity obj = (D2MainCityEntity)ToLua.CheckObject<D2MainCityEntity>(L, 1);
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetEntitySpeed(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rootPath(IntPtr L)
	{
		// o is declared outside the try so that the catch can pass whatever was read from slot 1,
		// possibly null, to toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			// If slot 1 holds nil, o is null and reading the property throws, which the catch
			// reports with the message naming rootPath.
			o = ToLua.ToObject(L, 1);
			D2MainCityEntity obj = (D2MainCityEntity)o;
			string ret = obj.rootPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rootPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isParticipateInSceneSort(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2MainCityEntity obj = (D2MainCityEntity)o;
			bool ret = obj.isParticipateInSceneSort;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isParticipateInSceneSort on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rootPath(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2MainCityEntity obj = (D2MainCityEntity)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.rootPath = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rootPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isParticipateInSceneSort(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2MainCityEntity obj = (D2MainCityEntity)o;
			// The new value is taken from slot 2 and must be a Lua boolean; slot 1 is the entity
			// being assigned to.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isParticipateInSceneSort = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isParticipateInSceneSort on a nil value");
		}
	}
}
