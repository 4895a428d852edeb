/*
 * Exposes UnityEngine.UI.Mask to Lua through the ToLua binding layer. Register declares the class
 * with UIBehaviour as its Lua base, then maps each Lua name to one static callback. Every callback
 * reads its arguments from the Lua stack by index, with the Mask as self at index 1. It then calls
 * the matching Mask member, pushes any result and returns how many values it pushed. Exceptions
 * are turned into Lua errors by toluaL_exception and are not thrown back into native code.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UnityEngine_UI_MaskWrap
{
	public static void Register(LuaState L)
	{
		// Each RegFunction and RegVar call between BeginClass and EndClass registers on this
		// class, so EndClass must come last.
		L.BeginClass(typeof(Mask), typeof(UIBehaviour), (string)null);
		L.RegFunction("MaskEnabled", (LuaCSFunction)MaskEnabled);
		L.RegFunction("IsRaycastLocationValid", (LuaCSFunction)IsRaycastLocationValid);
		L.RegFunction("GetModifiedMaterial", (LuaCSFunction)GetModifiedMaterial);
		L.RegFunction("__eq", (LuaCSFunction)op_Equality);
		L.RegFunction("__tostring", (LuaCSFunction)ToLua.op_ToString);
		// A null setter makes rectTransform read-only from Lua; graphic is registered the same
		// way.
		L.RegVar("rectTransform", (LuaCSFunction)get_rectTransform, (LuaCSFunction)null);
		L.RegVar("showMaskGraphic", (LuaCSFunction)get_showMaskGraphic, (LuaCSFunction)set_showMaskGraphic);
		L.RegVar("graphic", (LuaCSFunction)get_graphic, (LuaCSFunction)null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MaskEnabled(IntPtr L)
	{
		try
		{
			// The argument count is checked before any argument is read, so a call with no self
			// fails here.
			ToLua.CheckArgsCount(L, 1);
			Mask mask = (Mask)ToLua.CheckObject<Mask>(L, 1);
			bool b = mask.MaskEnabled();
			LuaDLL.lua_pushboolean(L, b);
			// The return value is the count of results left on the Lua stack: one boolean here.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsRaycastLocationValid(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Mask mask = (Mask)ToLua.CheckObject<Mask>(L, 1);
			// The stack order is screen point at index 2, then camera at index 3.
			Vector2 vector = ToLua.ToVector2(L, 2);
			Camera camera = (Camera)ToLua.CheckObject(L, 3, typeof(Camera));
			bool b = mask.IsRaycastLocationValid(vector, camera);
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetModifiedMaterial(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Mask mask = (Mask)ToLua.CheckObject<Mask>(L, 1);
			Material baseMaterial = (Material)ToLua.CheckObject<Material>(L, 2);
			Material modifiedMaterial = mask.GetModifiedMaterial(baseMaterial);
			ToLua.Push(L, modifiedMaterial);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both sides are read untyped and compared with UnityEngine.Object's == operator,
			// which also counts a destroyed object as equal to null.
			UnityEngine.Object lhs = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object rhs = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool b = lhs == rhs;
			LuaDLL.lua_pushboolean(L, b);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_rectTransform(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on; toluaL_exception then reports
		// the nil-index message when self was nil.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Mask mask = (Mask)o;
			RectTransform rectTransform = mask.rectTransform;
			ToLua.PushSealed(L, rectTransform);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rectTransform on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showMaskGraphic(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Mask mask = (Mask)o;
			bool showMaskGraphic = mask.showMaskGraphic;
			LuaDLL.lua_pushboolean(L, showMaskGraphic);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showMaskGraphic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_graphic(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Mask mask = (Mask)o;
			Graphic graphic = mask.graphic;
			ToLua.Push(L, graphic);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index graphic on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showMaskGraphic(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Mask mask = (Mask)o;
			// The new value comes from index 2, and the setter returns 0 because it pushes
			// nothing.
			bool showMaskGraphic = LuaDLL.luaL_checkboolean(L, 2);
			mask.showMaskGraphic = showMaskGraphic;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index showMaskGraphic on a nil value");
		}
	}
}
