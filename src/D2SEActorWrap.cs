/*
 * Exposes D2SEActor to Lua through the LuaInterface binding layer. Register declares the class and
 * maps Lua-visible names to the static callbacks below. Each callback reads its arguments from the
 * Lua stack by position, converts them, calls the matching D2SEActor member, and pushes any return
 * value. It then returns how many values it pushed. .NET exceptions are turned into Lua errors
 * instead of leaving the native callback, and Register must run on a LuaState before Lua code can
 * use D2SEActor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class D2SEActorWrap
{
	public static void Register (LuaInterface.LuaState L)
	{
		// D2Actor is passed as the base type, and every RegFunction call between BeginClass and
		// EndClass lands in this class table, so EndClass has to come last.
		L.BeginClass (typeof(D2SEActor), typeof(D2Actor), null);
		L.RegFunction ("SetAllEffectTrans", SetAllEffectTrans); 
		L.RegFunction ("ChangeAll", ChangeAll); 
		L.RegFunction ("Change", Change); 
		L.RegFunction ("GetAllParGameObjects", GetAllParGameObjects); 
		L.RegFunction ("SetEffectTrans", SetEffectTrans); 
		L.RegFunction ("PlaySpine", PlaySpine); 
		// Lua constructs instances through "New", which checks the argument count before calling
		// the C# constructor.
		L.RegFunction ("New", _CreateD2SEActor); 
		L.RegFunction ("__tostring", LuaInterface.ToLua.op_ToString); 

		L.EndClass ();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateD2SEActor (IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the two-argument form is accepted, a D2Scene followed by a number. Any other
			// count raises a Lua error.
			if (count == 2)
			{
				D2Scene arg0 = (D2Scene)LuaInterface.ToLua.CheckObject<D2Scene>(L, 1);
				// Lua numbers arrive as doubles and are cast to UInt32 here, so a fractional value
				// such as 3.7 becomes 3.
				System.UInt32 arg1 = (System.UInt32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				D2SEActor obj = new D2SEActor(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: D2SEActor.New");
		}
		catch(Exception e)
		{
			// The exception is reported as a Lua error, so the failure surfaces in the calling Lua
			// script.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetAllEffectTrans(IntPtr L)
	{
		try
		{
			// This wraps a static method, so there is no instance at stack index 1. Lua must pass
			// exactly four values: a string, then three vectors.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 4);
			D2SEActor.SetAllEffectTrans(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeAll(IntPtr L)
	{
		try
		{
			// Exactly one argument is required, and it must be a Lua boolean.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			D2SEActor.ChangeAll(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Change(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Instance methods expect the D2SEActor at index 1, which Lua's colon-call syntax
			// supplies, with real arguments starting at index 2.
			D2SEActor obj = (D2SEActor)LuaInterface.ToLua.CheckObject<D2SEActor>(L, 1);
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Change(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllParGameObjects(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			D2SEActor obj = (D2SEActor)LuaInterface.ToLua.CheckObject<D2SEActor>(L, 1);
			// The second argument must be a C# List<GameObject> handed in from Lua and checked
			// against that exact generic type. A plain Lua table does not match it.
			System.Collections.Generic.List<UnityEngine.GameObject> arg0 = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
			obj.GetAllParGameObjects(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetEffectTrans(IntPtr L)
	{
		try
		{
			// Five stack slots are required: the actor, a string, and three vectors.
			LuaInterface.ToLua.CheckArgsCount(L, 5);
			D2SEActor obj = (D2SEActor)LuaInterface.ToLua.CheckObject<D2SEActor>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			UnityEngine.Vector3 arg2 = LuaInterface.ToLua.ToVector3(L, 4);
			UnityEngine.Vector3 arg3 = LuaInterface.ToLua.ToVector3(L, 5);
			obj.SetEffectTrans(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlaySpine(IntPtr L)
	{
		try
		{
			// PlaySpine overloads are told apart only by stack size, and the count includes the
			// actor. For example, obj:PlaySpine(a, b, v1, v2, true, 1) gives a count of 7, while
			// adding a trailing string gives 8.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 7)
			{
				D2SEActor obj = (D2SEActor)LuaInterface.ToLua.CheckObject<D2SEActor>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				Vector3Int arg2 = LuaInterface.StackTraits<Vector3Int>.Check(L, 4);
				Vector3Int arg3 = LuaInterface.StackTraits<Vector3Int>.Check(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				// The Lua number is truncated to int, so 2.9 is passed as 2.
				System.Int32 arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.Int32 o = obj.PlaySpine(arg0,arg1,arg2,arg3,arg4,arg5);
				// The int result is pushed as a Lua integer, and returning 1 tells Lua there is
				// one result.
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 8)
			{
				D2SEActor obj = (D2SEActor)LuaInterface.ToLua.CheckObject<D2SEActor>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				Vector3Int arg2 = LuaInterface.StackTraits<Vector3Int>.Check(L, 4);
				Vector3Int arg3 = LuaInterface.StackTraits<Vector3Int>.Check(L, 5);
				System.Boolean arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
				System.Int32 arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
				System.String arg6 = LuaInterface.ToLua.CheckString(L, 8);
				System.Int32 o = obj.PlaySpine(arg0,arg1,arg2,arg3,arg4,arg5,arg6);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			// Any count other than 7 or 8 falls through to this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: D2SEActor.PlaySpine");
		}
		catch(Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
