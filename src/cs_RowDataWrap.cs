/*
 * Exposes RowData to Lua through ToLua: Register declares the Lua class, a zero-argument
 * constructor, a tostring hook and seven read-write fields, each backed by a static getter/setter
 * pair below. Every callback takes its RowData receiver from Lua stack slot 1. Getters push one
 * field value and return 1, while setters read the new value from slot 2, store it and return 0.
 * Exceptions inside a callback are caught and turned into Lua errors, so none propagates out of a
 * function that native Lua code invoked.
 */
using LuaInterface;
using System;
using UnityEngine;
using cs;
public class cs_RowDataWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the registration scope and EndClass closes it, so the RegFunction and
		// RegVar calls must sit between them to attach to RowData, whose Lua base is
		// System.Object.
		L.BeginClass(typeof(RowData), typeof(System.Object));
		L.RegFunction("New", _Createcs_RowData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so a Lua read of row.nID goes to get_nID and
		// an assignment such as row.nID = 4 goes to set_nID.
		L.RegVar("nID", get_nID, set_nID);
		L.RegVar("arrIntValues", get_arrIntValues, set_arrIntValues);
		L.RegVar("arrFloatValues", get_arrFloatValues, set_arrFloatValues);
		L.RegVar("arrStringValues", get_arrStringValues, set_arrStringValues);
		L.RegVar("arrIntArrayValues", get_arrIntArrayValues, set_arrIntArrayValues);
		L.RegVar("arrFloatArrayValues", get_arrFloatArrayValues, set_arrFloatArrayValues);
		L.RegVar("arrStringArrayValues", get_arrStringArrayValues, set_arrStringArrayValues);
		L.EndClass();
	}

	/// <summary>
	/// Backs RowData.New in Lua and accepts only an empty argument list: RowData.New() returns a
	/// fresh object, while RowData.New(5) sees a stack count of 1 and raises an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createcs_RowData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				RowData obj = new RowData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: cs.RowData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// When slot 1 holds nil, obj is null and reading nID throws, so the catch runs with o still
	/// null and reports the nil-index message. A value that is not a RowData fails the cast
	/// instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			int ret = obj.nID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nID on a nil value");
		}
	}

	/// <summary>
	/// Pushes the array held in arrIntValues. The other array getters repeat this pattern for float
	/// and string arrays and for the IntArray, FloatArray and StringArray element types.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_arrIntValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			int[] ret = obj.arrIntValues;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrIntValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_arrFloatValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			float[] ret = obj.arrFloatValues;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrFloatValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_arrStringValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			string[] ret = obj.arrStringValues;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrStringValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_arrIntArrayValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			IntArray[] ret = obj.arrIntArrayValues;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrIntArrayValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_arrFloatArrayValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			FloatArray[] ret = obj.arrFloatArrayValues;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrFloatArrayValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_arrStringArrayValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			StringArray[] ret = obj.arrStringArrayValues;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrStringArrayValues on a nil value");
		}
	}

	/// <summary>
	/// Setters return 0 because they push no results back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			// luaL_checknumber yields a double, and the int cast truncates toward zero, so 3.9
			// stores 3 and -2.5 stores -2. A non-number in slot 2 raises an error before nID
			// changes.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.nID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index nID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_arrIntValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			// The Lua value in slot 2 is converted to an int[], and that array is assigned to the
			// field in place of the previous one.
			int[] arg0 = ToLua.CheckNumberArray<int>(L, 2);
			obj.arrIntValues = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrIntValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_arrFloatValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			float[] arg0 = ToLua.CheckNumberArray<float>(L, 2);
			obj.arrFloatValues = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrFloatValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_arrStringValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			string[] arg0 = ToLua.CheckStringArray(L, 2);
			obj.arrStringValues = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrStringValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_arrIntArrayValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			// The nested-array fields hold arrays of the wrapped IntArray, FloatArray and
			// StringArray types, so CheckObjectArray is used here instead of the number or string
			// helpers.
			IntArray[] arg0 = ToLua.CheckObjectArray<IntArray>(L, 2);
			obj.arrIntArrayValues = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrIntArrayValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_arrFloatArrayValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			FloatArray[] arg0 = ToLua.CheckObjectArray<FloatArray>(L, 2);
			obj.arrFloatArrayValues = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrFloatArrayValues on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_arrStringArrayValues(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			RowData obj = (RowData)o;
			StringArray[] arg0 = ToLua.CheckObjectArray<StringArray>(L, 2);
			obj.arrStringArrayValues = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index arrStringArrayValues on a nil value");
		}
	}
}
