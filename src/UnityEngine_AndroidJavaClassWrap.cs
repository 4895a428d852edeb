/*
 * Exposes Unity's AndroidJavaClass to Lua scripts through tolua. Register binds a constructor,
 * static field getters and setters, static method callers for several return types, and a
 * __tostring metamethod. Each callback reads its arguments from the Lua stack at L, with position
 * 1 holding the AndroidJavaClass instance and position 2 a name string. It then forwards them to
 * the matching method of cs.AndroidJavaClassEx and pushes at most one result back, returning the
 * number of values pushed. CLR exceptions are handed to toluaL_exception so they reach Lua as
 * errors, wrong argument counts are reported through luaL_throw, and Register must run before Lua
 * code can call any of these.
 */
using System;
using LuaInterface;

public class UnityEngine_AndroidJavaClassWrap
{
	/// <summary>
	/// BeginClass opens the class table and names AndroidJavaObject as the base type, RegFunction
	/// binds each Lua-visible name to a callback below, and EndClass closes the table; every
	/// registration here sits between that pair, and new ones belong there too.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.AndroidJavaClass), typeof(UnityEngine.AndroidJavaObject), null);
		L.RegFunction("SetStaticString", SetStaticString);
		L.RegFunction("SetStaticFloat", SetStaticFloat);
		L.RegFunction("SetStaticInt", SetStaticInt);
		L.RegFunction("GetStaticString", GetStaticString);
		L.RegFunction("GetStaticFloat", GetStaticFloat);
		L.RegFunction("GetStaticInt", GetStaticInt);
		L.RegFunction("CallStaticString", CallStaticString);
		L.RegFunction("CallStaticBool", CallStaticBool);
		L.RegFunction("CallStaticFloat", CallStaticFloat);
		L.RegFunction("CallStaticInt", CallStaticInt);
		L.RegFunction("CallStaticVoid", CallStaticVoid);
		// Lua code creates instances with AndroidJavaClass.New(name); this is the only constructor
		// binding, so New with zero or several arguments lands in the throw branch of the
		// callback.
		L.RegFunction("New", _CreateUnityEngine_AndroidJavaClass);
		// __tostring is the metamethod Lua's tostring() and print use on instances of this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be handed to native Lua as a callback under
	/// ahead-of-time compilation; each callback in this class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_AndroidJavaClass(IntPtr L)
	{
		try
		{
			// lua_gettop counts every value passed to New, so exactly one value, the class name,
			// selects the constructor path.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// CheckString validates position 1 as a string before it reaches the
				// AndroidJavaClass constructor.
				string arg0 = ToLua.CheckString(L, 1);
				UnityEngine.AndroidJavaClass obj = new UnityEngine.AndroidJavaClass(arg0);
				// PushObject leaves the new instance on the stack, and returning 1 tells Lua to
				// take that single value as the call's result.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw's return value is passed straight back as this callback's result.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.AndroidJavaClass.New");
			}
		}
		catch (Exception e)
		{
			// Any CLR exception thrown while checking arguments or constructing is converted into
			// a Lua error here instead of unwinding through native Lua frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetStaticString(IntPtr L)
	{
		try
		{
			// Exactly three values are required: the instance, the field name and the new value; a
			// colon call such as cls:SetStaticString("f", "v") supplies the instance as the first
			// value.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// Setters return 0 because nothing is pushed back to Lua.
			cs.AndroidJavaClassEx.SetStaticString(obj, arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetStaticFloat(IntPtr L)
	{
		try
		{
			// Same three-value shape as SetStaticString, with a number instead of a string in
			// position 3.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// luaL_checknumber yields a double, and the cast to float may round it, so 0.1 is
			// stored as the nearest float value rather than exactly.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
			cs.AndroidJavaClassEx.SetStaticFloat(obj, arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetStaticInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The cast to int drops the fractional part toward zero, so 3.9 becomes 3 and -2.7
			// becomes -2 before the value is set.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			cs.AndroidJavaClassEx.SetStaticInt(obj, arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetStaticString(IntPtr L)
	{
		try
		{
			// Getters take two values, the instance and the field name, and push one result.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.String o = cs.AndroidJavaClassEx.GetStaticString(obj, arg0);
			// The string returned by the extension method becomes the single Lua result.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetStaticFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			float o = cs.AndroidJavaClassEx.GetStaticFloat(obj, arg0);
			// The float is widened to a Lua number when pushed, so no precision is lost on the way
			// back.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetStaticInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			System.Int32 o = cs.AndroidJavaClassEx.GetStaticInt(obj, arg0);
			// lua_pushinteger hands the Int32 to Lua as an integer value.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallStaticString(IntPtr L)
	{
		try
		{
			// The count picks an overload: 2 means no Java arguments, and each extra stack value
			// up to 6 adds one forwarded argument, so at most four arguments reach the static
			// method.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// Each branch re-reads positions 1 and 2 itself, so the instance and method name
				// checks happen inside whichever count branch matched.
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.String o = cs.AndroidJavaClassEx.CallStaticString(obj, arg0);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// ToVarObject converts whatever Lua value sits at position 3 into a CLR object;
				// unlike the name, no particular type is demanded here.
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.String o = cs.AndroidJavaClassEx.CallStaticString(obj, arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				// With count 4, positions 3 and 4 become the two method arguments in stack order.
				System.String o = cs.AndroidJavaClassEx.CallStaticString(obj, arg0, arg1, arg2);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				System.String o = cs.AndroidJavaClassEx.CallStaticString(obj, arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				System.Object arg4 = ToLua.ToVarObject(L, 6);
				System.String o = cs.AndroidJavaClassEx.CallStaticString(obj, arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}

			// Reached only when the count is below 2 or above 6, for example a call with seven
			// values or just the instance.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaClass.CallStaticString");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallStaticBool(IntPtr L)
	{
		try
		{
			// Same dispatch as CallStaticString: 2 to 6 stack values map to zero through four
			// forwarded arguments.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Boolean o = cs.AndroidJavaClassEx.CallStaticBool(obj, arg0);
				// The Boolean result is pushed as a Lua boolean, not a number.
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Boolean o = cs.AndroidJavaClassEx.CallStaticBool(obj, arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Boolean o = cs.AndroidJavaClassEx.CallStaticBool(obj, arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				// Three extra values, positions 3 to 5, are forwarded in order as the method's
				// arguments.
				System.Boolean o = cs.AndroidJavaClassEx.CallStaticBool(obj, arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				System.Object arg4 = ToLua.ToVarObject(L, 6);
				System.Boolean o = cs.AndroidJavaClassEx.CallStaticBool(obj, arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}

			// Counts outside 2 to 6 end here with a Lua error naming CallStaticBool.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaClass.CallStaticBool");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallStaticFloat(IntPtr L)
	{
		try
		{
			// Same count-based dispatch, returning a float result for each branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Single o = cs.AndroidJavaClassEx.CallStaticFloat(obj, arg0);
				// The float result is widened to a Lua number when pushed.
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Single o = cs.AndroidJavaClassEx.CallStaticFloat(obj, arg0, arg1);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Single o = cs.AndroidJavaClassEx.CallStaticFloat(obj, arg0, arg1, arg2);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				System.Single o = cs.AndroidJavaClassEx.CallStaticFloat(obj, arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				System.Object arg4 = ToLua.ToVarObject(L, 6);
				// Count 6 is the largest accepted, forwarding positions 3 through 6 as four
				// arguments.
				System.Single o = cs.AndroidJavaClassEx.CallStaticFloat(obj, arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushnumber(L, o);
				return 1;
			}

			// Counts outside 2 to 6 raise a Lua error naming CallStaticFloat.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaClass.CallStaticFloat");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallStaticInt(IntPtr L)
	{
		try
		{
			// Same count-based dispatch, returning an Int32 result for each branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Int32 o = cs.AndroidJavaClassEx.CallStaticInt(obj, arg0);
				// The Int32 result is pushed as a Lua integer.
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Int32 o = cs.AndroidJavaClassEx.CallStaticInt(obj, arg0, arg1);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Int32 o = cs.AndroidJavaClassEx.CallStaticInt(obj, arg0, arg1, arg2);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				System.Int32 o = cs.AndroidJavaClassEx.CallStaticInt(obj, arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 6)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				System.Object arg4 = ToLua.ToVarObject(L, 6);
				System.Int32 o = cs.AndroidJavaClassEx.CallStaticInt(obj, arg0, arg1, arg2, arg3, arg4);
				LuaDLL.lua_pushinteger(L, o);
				return 1;
			}

			// Counts outside 2 to 6 raise a Lua error naming CallStaticInt.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaClass.CallStaticInt");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallStaticVoid(IntPtr L)
	{
		try
		{
			// Same count-based dispatch, but no result is produced, so each branch returns 0.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				cs.AndroidJavaClassEx.CallStaticVoid(obj, arg0);
				// Returning 0 means the Lua caller receives no values from this call.
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				cs.AndroidJavaClassEx.CallStaticVoid(obj, arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				cs.AndroidJavaClassEx.CallStaticVoid(obj, arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				cs.AndroidJavaClassEx.CallStaticVoid(obj, arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 6)
			{
				UnityEngine.AndroidJavaClass obj = (UnityEngine.AndroidJavaClass)ToLua.CheckObject<UnityEngine.AndroidJavaClass>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				System.Object arg1 = ToLua.ToVarObject(L, 3);
				System.Object arg2 = ToLua.ToVarObject(L, 4);
				System.Object arg3 = ToLua.ToVarObject(L, 5);
				System.Object arg4 = ToLua.ToVarObject(L, 6);
				// Four values from positions 3 to 6 are forwarded in order, the most this wrapper
				// passes.
				cs.AndroidJavaClassEx.CallStaticVoid(obj, arg0, arg1, arg2, arg3, arg4);
				return 0;
			}

			// Counts outside 2 to 6 raise a Lua error naming CallStaticVoid.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaClass.CallStaticVoid");
		}
		catch (Exception e)
		{
			// Exceptions from argument checks or the Java call itself reach Lua as errors through
			// toluaL_exception.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
