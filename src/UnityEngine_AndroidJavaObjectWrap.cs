/*
 * Binds UnityEngine.AndroidJavaObject into a Lua state so that scripts can create Java objects,
 * call their methods and read or write their fields. Register installs each static callback under
 * a Lua name. Each callback reads its arguments from the Lua stack by position and forwards them
 * either to the Unity object or to the helpers in cs.AndroidJavaObjectEx. It then pushes any
 * result and returns the number of values it pushed. With colon syntax the receiver sits at stack
 * index 1 and the Java member name at index 2, and every callback routes a caught exception
 * through LuaDLL.toluaL_exception.
 */
using System;
using LuaInterface;
using cs; 
using UnityEngine;

/// <summary>
/// Has no fields or instance state and every member is static, so each callback depends only on the
/// Lua state pointer it is given.
/// </summary>
public class UnityEngine_AndroidJavaObjectWrap
{
	/// <summary>
	/// Must run against the LuaState before any script touches AndroidJavaObject. BeginClass opens
	/// the class table, the RegFunction calls fill it, and EndClass closes it, so each registration
	/// has to sit between those two calls.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers System.Object as the base type of the class table that the following
		// RegFunction calls fill.
		L.BeginClass(typeof(UnityEngine.AndroidJavaObject), typeof(System.Object));
		// Each Lua name maps to the static callback of the same name below, apart from New and
		// __tostring.
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("Call", Call);
		L.RegFunction("CallStatic", CallStatic);
		L.RegFunction("GetRawObject", GetRawObject);
		L.RegFunction("GetRawClass", GetRawClass);
		L.RegFunction("SetStaticString", SetStaticString);
		L.RegFunction("SetStaticFloat", SetStaticFloat);
		L.RegFunction("SetStaticInt", SetStaticInt);
		L.RegFunction("SetString", SetString);
		L.RegFunction("SetFloat", SetFloat);
		L.RegFunction("SetInt", SetInt);
		L.RegFunction("GetStaticString", GetStaticString);
		L.RegFunction("GetStaticFloat", GetStaticFloat);
		L.RegFunction("GetStaticInt", GetStaticInt);
		L.RegFunction("GetString", GetString);
		L.RegFunction("GetFloat", GetFloat);
		L.RegFunction("GetInt", GetInt);
		L.RegFunction("CallStaticString", CallStaticString);
		L.RegFunction("CallStaticBool", CallStaticBool);
		L.RegFunction("CallStaticFloat", CallStaticFloat);
		L.RegFunction("CallStaticInt", CallStaticInt);
		L.RegFunction("CallString", CallString);
		L.RegFunction("CallBool", CallBool);
		L.RegFunction("CallFloat", CallFloat);
		L.RegFunction("CallInt", CallInt);
		L.RegFunction("CallVoid", CallVoid);
		// The constructor is exposed as the Lua function New and takes no receiver, so scripts
		// write AndroidJavaObject.New(className, ...) and the class name is at stack index 1.
		L.RegFunction("New", _CreateUnityEngine_AndroidJavaObject);
		// __tostring is a Lua metamethod, so tostring() or print() on a wrapped object is handled
		// by ToLua.op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks this static method as one that native code calls
	/// through a LuaCSFunction pointer, which ahead-of-time compiled Unity builds require. Every
	/// callback in the class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_AndroidJavaObject(IntPtr L)
	{
		try
		{
			// Because New has no receiver, count is exactly the number of constructor inputs: the
			// class name plus any Java constructor arguments.
			int count = LuaDLL.lua_gettop(L);

			// Index 1 must be a string and each value from index 2 to the top must pass the object
			// check. For New(name, 5, "x"), count is 3, so the params check covers two slots
			// starting at index 2.
			if (TypeChecker.CheckTypes<string>(L, 1) && TypeChecker.CheckParamsType<System.Object>(L, 2, count - 1))
			{
				string arg0 = ToLua.ToString(L, 1);
				// Packs the count - 1 values from index 2 upward into the array of Java
				// constructor arguments. In the New(name, 5, "x") example that is the two values
				// at indices 2 and 3.
				System.Object[] arg1 = ToLua.ToParamsObject(L, 2, count - 1);
				UnityEngine.AndroidJavaObject obj = new UnityEngine.AndroidJavaObject(arg0, arg1);
				// The new object is pushed as userdata, and returning 1 tells Lua that one result
				// is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Reached when index 1 is not a string or a trailing value fails the params check.
				// The message names the Lua-side constructor so the script author can find the
				// failing call.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.AndroidJavaObject.New");
			}
		}
		catch (Exception e)
		{
			// Catches any .NET exception raised during argument conversion or the Java call and
			// passes it to toluaL_exception. Its return value is handed back to Lua unchanged.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			// Accepts exactly one value, the receiver. obj:Dispose(extra) is rejected before the
			// object is touched.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			// Releases the object through AndroidJavaObject.Dispose. Nothing is pushed, hence the
			// 0 results.
			obj.Dispose();
			return 0;
		}
		catch (Exception e)
		{
			// The same exception path as the constructor.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Call(IntPtr L)
	{
		try
		{
			// No CheckArgsCount here, so any stack of two or more values reaches the call. The
			// count only sizes the params array.
			int count = LuaDLL.lua_gettop(L);
			UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// Everything after the method name becomes the Java argument list. For
			// obj:Call("setValue", 1, "x") count is 4, so the array holds the two values from
			// indices 3 and 4.
			System.Object[] arg1 = ToLua.ToParamsObject(L, 3, count - 2);
			// The non-generic Call overload returns nothing to C#, so any Java return value is
			// unavailable here and the wrapper returns 0 results. The typed Call* wrappers further
			// down are the way to get a value back.
			obj.Call(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			// Also reports failures from the Java side, such as an unknown method name, when they
			// surface as .NET exceptions.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallStatic(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The receiver is still required for a static call. It selects the Java class whose
			// static method runs.
			UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The arguments are packed the same way as in Call: count - 2 values starting at index
			// 3.
			System.Object[] arg1 = ToLua.ToParamsObject(L, 3, count - 2);
			// Like Call, this uses the overload without a return type and pushes nothing.
			obj.CallStatic(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRawObject(IntPtr L)
	{
		try
		{
			// Accepts exactly one value, the receiver.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			// GetRawObject yields the native Java reference as an IntPtr.
			System.IntPtr o = obj.GetRawObject();
			// Light userdata carries only the bare pointer value: Lua's garbage collector neither
			// owns nor frees it, and it has no metatable from this class.
			LuaDLL.lua_pushlightuserdata(L, o);
			
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRawClass(IntPtr L)
	{
		try
		{
			// Accepts exactly one value, the receiver.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.AndroidJavaObject obj = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			// The same pattern as GetRawObject, but the pointer is the reference to the object's
			// Java class rather than to the instance.
			System.IntPtr o = obj.GetRawClass();
			// Pushed as light userdata, so Lua receives only the pointer value.
			LuaDLL.lua_pushlightuserdata(L, o);
			
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStaticString(IntPtr L)
	{
		try
		{
			// Requires exactly three values: receiver, static field name and new value. A missing
			// or extra value is rejected before any conversion.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// CheckString on the value makes a non-string argument fail here rather than inside
			// the Java layer.
			string arg2 = ToLua.CheckString(L, 3);
			// Field writes go through the cs.AndroidJavaObjectEx helper, and the Java field type
			// is fixed by which helper is called.
			cs.AndroidJavaObjectEx.SetStaticString(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStaticFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// luaL_checknumber raises a Lua error for a non-numeric value. The Lua double is then
			// narrowed to float, so a value such as 0.1 reaches Java with single precision.
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			// Writes the narrowed float into the static field named by arg1.
			cs.AndroidJavaObjectEx.SetStaticFloat(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetStaticInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The double-to-int cast truncates toward zero: 3.9 becomes 3 and -2.5 becomes -2,
			// with no rounding.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Writes the truncated int into the static field named by arg1.
			cs.AndroidJavaObjectEx.SetStaticInt(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetString(IntPtr L)
	{
		try
		{
			// The instance-field counterpart of SetStaticString, with the same three-value rule:
			// receiver, field name, value.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			// Targets a field of the receiver instance rather than a static field of its class.
			cs.AndroidJavaObjectEx.SetString(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The same narrowing as SetStaticFloat: the Lua number becomes a float before the
			// write.
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			cs.AndroidJavaObjectEx.SetFloat(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The same truncation toward zero as SetStaticInt; 7.99 is stored as 7.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
			// Writes the truncated value into the instance field named by arg1.
			cs.AndroidJavaObjectEx.SetInt(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStaticString(IntPtr L)
	{
		try
		{
			// Reads require exactly two values: receiver and static field name.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			// The helper chosen fixes the expected Java field type as String.
			string o = cs.AndroidJavaObjectEx.GetStaticString(arg0, arg1);
			// Pushes the result as a Lua string, which is the single value this callback returns.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStaticFloat(IntPtr L)
	{
		try
		{
			// Accepts exactly two values: receiver and static field name.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			float o = cs.AndroidJavaObjectEx.GetStaticFloat(arg0, arg1);
			// The float is widened to a Lua number, which can expose binary rounding: a Java 0.1f
			// reads back as about 0.10000000149.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStaticInt(IntPtr L)
	{
		try
		{
			// Accepts exactly two values: receiver and static field name.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			int o = cs.AndroidJavaObjectEx.GetStaticInt(arg0, arg1);
			// Pushed with lua_pushinteger, so the Lua side receives a whole number.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetString(IntPtr L)
	{
		try
		{
			// The instance-field read, with the same two-value rule as the static getters.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			string o = cs.AndroidJavaObjectEx.GetString(arg0, arg1);
			// One string result is pushed, hence the return of 1.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFloat(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			float o = cs.AndroidJavaObjectEx.GetFloat(arg0, arg1);
			// The same float-to-double widening as GetStaticFloat.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			int o = cs.AndroidJavaObjectEx.GetInt(arg0, arg1);
			// The instance field's int is pushed as a Lua integer.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallStaticString(IntPtr L)
	{
		try
		{
            // The count includes the receiver and the method name, so count - 2 is the number of
            // Java arguments: 0 at count 2 up to 4 at count 6.
            int count = LuaDLL.lua_gettop(L);

            // Two values means a call with no Java arguments, so the two-parameter helper overload
            // is used.
            if (count == 2)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                string o = cs.AndroidJavaObjectEx.CallStaticString(arg0, arg1);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                // No Check call guards the argument positions, so which Lua types are accepted
                // depends on ToVarObject. The helper receives each value as object.
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                string o = cs.AndroidJavaObjectEx.CallStaticString(arg0, arg1, arg2);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 4)
            {
                // Four values supply two Java arguments, taken from indices 3 and 4 in order.
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                string o = cs.AndroidJavaObjectEx.CallStaticString(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 5)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                string o = cs.AndroidJavaObjectEx.CallStaticString(arg0, arg1, arg2, arg3, arg4);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 6)
            {
                // Six values is the largest supported call, with four Java arguments at indices 3
                // to 6.
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                System.Object arg5 = ToLua.ToVarObject(L, 6);
                string o = cs.AndroidJavaObjectEx.CallStaticString(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            // Any count below 2 or above 6 ends here. For example, seven values (five Java
            // arguments) raises this error instead of dropping the extra value.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaObject.CallStaticString");
        }
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallStaticBool(IntPtr L)
	{
		try
		{
            // The same dispatch on stack size as CallStaticString, with a boolean result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                bool o = cs.AndroidJavaObjectEx.CallStaticBool(arg0, arg1);
                // Pushed as a real Lua boolean, so a false result is falsy in Lua rather than a
                // number.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                // The single Java argument is converted with ToVarObject, the same as in the other
                // typed call wrappers.
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                bool o = cs.AndroidJavaObjectEx.CallStaticBool(arg0, arg1, arg2);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 4)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                bool o = cs.AndroidJavaObjectEx.CallStaticBool(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 5)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                bool o = cs.AndroidJavaObjectEx.CallStaticBool(arg0, arg1, arg2, arg3, arg4);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 6)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                System.Object arg5 = ToLua.ToVarObject(L, 6);
                bool o = cs.AndroidJavaObjectEx.CallStaticBool(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            // Raised for unsupported argument counts, outside the range of 2 to 6 stack values.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaObject.CallStaticBool");
        }
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallStaticFloat(IntPtr L)
	{
		try
		{
            // The same dispatch on stack size as the other typed static calls, with a float
            // result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                float o = cs.AndroidJavaObjectEx.CallStaticFloat(arg0, arg1);
                // The float result is widened to a Lua number, so values such as 0.1f show
                // single-precision noise on the Lua side.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                float o = cs.AndroidJavaObjectEx.CallStaticFloat(arg0, arg1, arg2);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 4)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                float o = cs.AndroidJavaObjectEx.CallStaticFloat(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 5)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                float o = cs.AndroidJavaObjectEx.CallStaticFloat(arg0, arg1, arg2, arg3, arg4);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 6)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                System.Object arg5 = ToLua.ToVarObject(L, 6);
                float o = cs.AndroidJavaObjectEx.CallStaticFloat(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            // Raised when the stack holds fewer than 2 or more than 6 values.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaObject.CallStaticFloat");
        }
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallStaticInt(IntPtr L)
	{
		try
		{
            // The same dispatch on stack size, with an int result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                int o = cs.AndroidJavaObjectEx.CallStaticInt(arg0, arg1);
                // Pushed as a Lua integer.
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                int o = cs.AndroidJavaObjectEx.CallStaticInt(arg0, arg1, arg2);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 4)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                int o = cs.AndroidJavaObjectEx.CallStaticInt(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 5)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                int o = cs.AndroidJavaObjectEx.CallStaticInt(arg0, arg1, arg2, arg3, arg4);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 6)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                System.Object arg5 = ToLua.ToVarObject(L, 6);
                int o = cs.AndroidJavaObjectEx.CallStaticInt(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            // Raised when the stack holds fewer than 2 or more than 6 values.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaObject.CallStaticInt");
        }
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallString(IntPtr L)
	{
		try
		{
            // The instance-method counterpart of CallStaticString: index 1 is the object whose
            // method runs, not just a class selector.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                // With count 2 the Java method is called with no arguments.
                string o = cs.AndroidJavaObjectEx.CallString(arg0, arg1);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                string o = cs.AndroidJavaObjectEx.CallString(arg0, arg1, arg2);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 4)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                string o = cs.AndroidJavaObjectEx.CallString(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 5)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                string o = cs.AndroidJavaObjectEx.CallString(arg0, arg1, arg2, arg3, arg4);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            else if (count == 6)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                System.Object arg5 = ToLua.ToVarObject(L, 6);
                // Four Java arguments is the largest overload; the wrapper has no params fallback
                // for more.
                string o = cs.AndroidJavaObjectEx.CallString(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaDLL.lua_pushstring(L, o);
                return 1;
            }
            // Raised for unsupported argument counts, outside the range of 2 to 6 stack values.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaObject.CallString");
        }
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallBool(IntPtr L)
	{
		try
		{
            // The same dispatch on stack size as CallString, with a boolean result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                bool o = cs.AndroidJavaObjectEx.CallBool(arg0, arg1);
                // Pushed as a Lua boolean.
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                bool o = cs.AndroidJavaObjectEx.CallBool(arg0, arg1, arg2);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 4)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                bool o = cs.AndroidJavaObjectEx.CallBool(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 5)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                bool o = cs.AndroidJavaObjectEx.CallBool(arg0, arg1, arg2, arg3, arg4);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            else if (count == 6)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                System.Object arg5 = ToLua.ToVarObject(L, 6);
                bool o = cs.AndroidJavaObjectEx.CallBool(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaDLL.lua_pushboolean(L, o);
                return 1;
            }
            // Raised for counts outside the range of 2 to 6.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaObject.CallBool");
        }
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallFloat(IntPtr L)
	{
		try
		{
            // The same dispatch on stack size, with a float result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                float o = cs.AndroidJavaObjectEx.CallFloat(arg0, arg1);
                // Widened to a Lua number, as in CallStaticFloat.
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                float o = cs.AndroidJavaObjectEx.CallFloat(arg0, arg1, arg2);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 4)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                float o = cs.AndroidJavaObjectEx.CallFloat(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 5)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                float o = cs.AndroidJavaObjectEx.CallFloat(arg0, arg1, arg2, arg3, arg4);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            else if (count == 6)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                System.Object arg5 = ToLua.ToVarObject(L, 6);
                float o = cs.AndroidJavaObjectEx.CallFloat(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaDLL.lua_pushnumber(L, o);
                return 1;
            }
            // Raised for counts outside the range of 2 to 6.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaObject.CallFloat");
        }
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallInt(IntPtr L)
	{
		try
		{
            // The same dispatch on stack size, with an int result.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                int o = cs.AndroidJavaObjectEx.CallInt(arg0, arg1);
                // Pushed as a Lua integer.
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                int o = cs.AndroidJavaObjectEx.CallInt(arg0, arg1, arg2);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 4)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                int o = cs.AndroidJavaObjectEx.CallInt(arg0, arg1, arg2, arg3);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 5)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                int o = cs.AndroidJavaObjectEx.CallInt(arg0, arg1, arg2, arg3, arg4);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 6)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                System.Object arg5 = ToLua.ToVarObject(L, 6);
                int o = cs.AndroidJavaObjectEx.CallInt(arg0, arg1, arg2, arg3, arg4, arg5);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            // Raised for counts outside the range of 2 to 6.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaObject.CallInt");
        }
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallVoid(IntPtr L)
	{
		try
		{
            // Dispatches on stack size like the other typed calls, but has no result to push.
            int count = LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                // Unlike Call, this routes through the cs.AndroidJavaObjectEx helper and checks
                // that the method name is a string.
                cs.AndroidJavaObjectEx.CallVoid(arg0, arg1);
                // Nothing is pushed, so 0 results are returned.
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                cs.AndroidJavaObjectEx.CallVoid(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 4)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                cs.AndroidJavaObjectEx.CallVoid(arg0, arg1, arg2, arg3);
                return 0;
            }
            else if (count == 5)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                cs.AndroidJavaObjectEx.CallVoid(arg0, arg1, arg2, arg3, arg4);
                return 0;
            }
            else if (count == 6)
            {
                UnityEngine.AndroidJavaObject arg0 = (UnityEngine.AndroidJavaObject)ToLua.CheckObject<UnityEngine.AndroidJavaObject>(L, 1);
                string arg1 = ToLua.CheckString(L, 2);
                System.Object arg2 = ToLua.ToVarObject(L, 3);
                System.Object arg3 = ToLua.ToVarObject(L, 4);
                System.Object arg4 = ToLua.ToVarObject(L, 5);
                System.Object arg5 = ToLua.ToVarObject(L, 6);
                cs.AndroidJavaObjectEx.CallVoid(arg0, arg1, arg2, arg3, arg4, arg5);
                // Even with four Java arguments there is still no result, so the return is 0.
                return 0;
            }
            // Raised for counts outside the range of 2 to 6, the same bounds as every typed call
            // wrapper.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.AndroidJavaObject.CallVoid");
        }
		catch (Exception e)
		{
			// The same exception path as the other callbacks: a failure from the helper or the
			// Java call is passed to toluaL_exception.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
