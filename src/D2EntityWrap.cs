/*
 * Exposes D2Entity to Lua scripts through the ToLua binding layer. Register tells a Lua state
 * which Lua-side names map to which static callbacks. Each callback follows the same path: read
 * the receiver and arguments from fixed Lua stack slots, convert them to C# types, call the
 * matching D2Entity member, push any result, and return how many values it pushed. Any exception
 * thrown inside a callback is caught and passed to toluaL_exception, so it surfaces as a Lua error
 * instead of escaping as a C# exception. No state is kept here; all state lives on the D2Entity
 * instances being driven.
 */
using System;

using LuaInterface;



/// <summary>
/// Holds only static members: the callbacks that Register installs and Register itself.
/// </summary>
public class D2EntityWrap

{
	/// <summary>
	/// Must run against a LuaState before Lua code uses D2Entity. The string given to each
	/// RegFunction or RegVar is the name Lua sees, so renaming a string changes the Lua API, while
	/// renaming the C# callback does not.
	/// </summary>
	public static void Register(LuaState L)
    {
		// Opens the class definition for D2Entity, with System.Object as its declared base; every
		// registration below belongs to it until EndClass.
		L.BeginClass(typeof(D2Entity), typeof(System.Object), null);
        L.RegFunction("InitGraph", InitGraph);
        L.RegFunction("UpdateGraph", UpdateGraph);
        L.RegFunction("ClearGraph", ClearGraph);
        L.RegFunction("Show", Show);
        L.RegFunction("Hide", Hide);
        L.RegFunction("IsGraphInited", IsGraphInited);
        L.RegFunction("GetBonePos", GetBonePos);
        L.RegFunction("GetBounds", GetBounds);
        L.RegFunction("GetBoneByName", GetBoneByName);
        L.RegFunction("ClearStatic", ClearStatic);
        L.RegFunction("GetAttachment", GetAttachment);
        L.RegFunction("PlayAnim", PlayAnim);
        L.RegFunction("PlayDefaultAnim", PlayDefaultAnim);
        L.RegFunction("PauseAnim", PauseAnim);
        L.RegFunction("ResumeAnim", ResumeAnim);
        L.RegFunction("IsAnimClipValid", IsAnimClipValid);
        L.RegFunction("SetAnimMix", SetAnimMix);
        L.RegFunction("SetCurrentSkin", SetCurrentSkin);
        L.RegFunction("ChangeAttachment", ChangeAttachment);
        L.RegFunction("RemoveAttachment", RemoveAttachment);
        L.RegFunction("PlaySpine", PlaySpine);
        L.RegFunction("PlayPar", PlayPar);
        L.RegFunction("PlayScenePar", PlayScenePar);
        L.RegFunction("PlaySceneSpine", PlaySceneSpine);
        L.RegFunction("StopEffect", StopEffect);
        L.RegFunction("GetEffectByGUID", GetEffectByGUID);
        L.RegFunction("IsEffectFinished", IsEffectFinished);
		// Lua builds an entity as D2Entity.New(scene, id); the dot syntax means no receiver
		// occupies stack slot 1, unlike the instance methods.
		L.RegFunction("New", _CreateD2Entity);
		// Maps Lua's tostring() on a D2Entity to the shared ToLua helper rather than a callback in
		// this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter. A null setter makes the property read-only
		// from Lua (guid, scene, sceneUIRoot, objRoot), and a null getter makes it write-only
		// (onSpineEvent).
		L.RegVar("runtimeMaterial", get_runtimeMaterial, set_runtimeMaterial);
		L.RegVar("runtimeAtlas", get_runtimeAtlas, set_runtimeAtlas);
		L.RegVar("guid", get_guid, null);
		L.RegVar("scene", get_scene, null);
		L.RegVar("prefabPath", get_prefabPath, set_prefabPath);
		L.RegVar("skinName", get_skinName, set_skinName);
		L.RegVar("sceneUIRoot", get_sceneUIRoot, null);
		L.RegVar("objRoot", get_objRoot, null);
		L.RegVar("speedUp", get_speedUp, set_speedUp);
		L.RegVar("position", get_position, set_position);
		L.RegVar("scale", get_scale, set_scale);
		L.RegVar("rot", get_rot, set_rot);
		L.RegVar("entityPos", get_entityPos, set_entityPos);
		L.RegVar("entityScale", get_entityScale, set_entityScale);
		L.RegVar("entityRot", get_entityRot, set_entityRot);
		L.RegVar("targetEntityRot", get_targetEntityRot, set_targetEntityRot);
		L.RegVar("smoothRotTime", get_smoothRotTime, set_smoothRotTime);
		L.RegVar("uiScale", get_uiScale, set_uiScale);
		L.RegVar("sortingOrder", get_sortingOrder, set_sortingOrder);
		L.RegVar("colorFillEnable", get_colorFillEnable, set_colorFillEnable);
		L.RegVar("onSpineEvent", null, set_onSpineEvent);
		// Closes the class block opened by BeginClass above; the two calls must stay paired.
		L.EndClass();
	}
	
	/// <summary>
	/// Marks the method as a callback the native Lua runtime can invoke through a function pointer,
	/// which ahead-of-time compiled platforms require for static methods handed to native code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateD2Entity(System.IntPtr L)
	{
		
		try {
			// lua_gettop returns the number of values passed. Only exactly two are accepted: the
			// scene in slot 1 and the numeric id in slot 2.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				D2SceneBace arg0 = (D2SceneBace)ToLua.CheckObject<D2SceneBace>(L, 1);
				// The Lua number is read as a double and cast to uint, which drops any fraction:
				// 12.9 becomes 12.
				uint arg1 = (uint)LuaDLL.luaL_checknumber(L, 2);
				D2Entity obj = new D2Entity(arg0,arg1);
				// Pushes the new entity for Lua and returns 1, so the Lua call yields exactly one
				// value.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any other argument count, such as New(scene) alone, raises a Lua error that
				// names the constructor.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: D2Entity.New");
			}
		}
		catch (Exception e)
		{
			// Turns a failure in CheckObject, the number check or the D2Entity constructor into a
			// Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}


	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitGraph(System.IntPtr L)
	{
		try
		{
			// Instance methods are called with colon syntax, entity:InitGraph(), so the entity
			// counts as argument 1; a count of 1 allows no further arguments.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject rejects anything in slot 1 that is not a D2Entity, such as nil or
			// another type of userdata, and the catch below reports that as a Lua error.
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			obj.InitGraph();
			// Returning 0 tells Lua that InitGraph produces no results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateGraph(System.IntPtr L)
	{
		try
		{
			// The receiver plus one integer makes a total of 2 values.
			ToLua.CheckArgsCount(L, 2);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			// The int cast truncates: passing 16.7 from Lua reaches UpdateGraph as 16. A
			// non-number in slot 2 makes luaL_checknumber raise an error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpdateGraph(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearGraph(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			obj.ClearGraph();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Show(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			// Show and Hide below take no arguments beyond the receiver and return nothing to Lua.
			obj.Show();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Hide(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			obj.Hide();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsGraphInited(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			bool o = obj.IsGraphInited();
			// Pushes a Lua boolean and returns 1, so entity:IsGraphInited() evaluates to true or
			// false.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBonePos(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			// The bone name in slot 2 is read with CheckString and forwarded unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			Vector3Int o = obj.GetBonePos(arg0);
			// The Vector3Int result is pushed through PushValue, the ToLua path for value types,
			// rather than PushObject, which is used for reference results such as the bone below.
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBounds(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			Vector3Int o = obj.GetBounds();
			ToLua.PushValue(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBoneByName(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			Spine.Bone o = obj.GetBoneByName(arg0);
			// Lua receives the Spine.Bone object itself, so calls on it from Lua act on the bone
			// held by the entity's skeleton.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearStatic(System.IntPtr L)
	{
		try
		{
			// ClearStatic acts on the type, not an instance, so it must be called as
			// D2Entity.ClearStatic() with no arguments. Calling D2Entity:ClearStatic() would pass
			// the class table as an argument and fail this count check.
			ToLua.CheckArgsCount(L, 0);
			D2Entity.ClearStatic();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAttachment(System.IntPtr L)
	{
		try
		{
			// Three slots: the receiver, a string in slot 2 and an integer in slot 3, forwarded to
			// GetAttachment in that order.
			ToLua.CheckArgsCount(L, 3);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			D2EntityAttachment o = obj.GetAttachment(arg0,arg1);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayAnim(System.IntPtr L)
	{
		try
		{
			// PlayAnim has several overloads, so the argument count, not CheckArgsCount, selects
			// which one to call.
			int count = LuaDLL.lua_gettop(L);

			// Two values: receiver and clip name only.
			if (count == 2)
			{
				D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				obj.PlayAnim(arg0);
				return 0;
			}
			else if (count == 3)
			{
				D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// luaL_checkboolean reads slot 3 as the boolean that selects the two-argument
				// overload.
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.PlayAnim(arg0,arg1);
				return 0;
			}
			else if (count == 4)
			{
				D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				// The Lua number is narrowed from double to float before it is forwarded.
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				obj.PlayAnim(arg0,arg1,arg2);
				return 0;
			}
			else if (count == 5)
			{
				D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// CheckDelegate wraps the Lua function in slot 5 as a D2.OnEffectFinished delegate
				// that PlayAnim receives as its fourth argument.
				D2.OnEffectFinished arg3 = (D2.OnEffectFinished)ToLua.CheckDelegate<D2.OnEffectFinished>(L, 5);
				obj.PlayAnim(arg0,arg1,arg2,arg3);
				return 0;
			}
			else
			{
				// A call with only the receiver, or with more than five values, ends here with a
				// Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: D2Entity.PlayAnim");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayDefaultAnim(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			// Only the receiver is accepted. The clip that plays is decided inside D2Entity, not
			// by anything passed from Lua.
			obj.PlayDefaultAnim();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PauseAnim(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			// PauseAnim and ResumeAnim are separate calls. The wrapper forwards each one and keeps
			// no paused flag of its own.
			obj.PauseAnim();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ResumeAnim(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			obj.ResumeAnim();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsAnimClipValid(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.IsAnimClipValid(arg0);
			// The boolean from IsAnimClipValid is returned to Lua as is. The wrapper performs no
			// check of its own on the clip name.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAnimMix(System.IntPtr L)
	{
		try
		{
			// Four slots: receiver, two clip names and a float. The two names reach SetAnimMix in
			// the order Lua passed them.
			ToLua.CheckArgsCount(L, 4);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
			obj.SetAnimMix(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCurrentSkin(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// The skin name is forwarded as given. The skinName property setter further down is a
			// separate member and is not called here.
			obj.SetCurrentSkin(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ChangeAttachment(System.IntPtr L)
	{
		try
		{
			// Receiver plus four strings, forwarded to ChangeAttachment in the same order they
			// appear on the Lua stack.
			ToLua.CheckArgsCount(L, 5);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			obj.ChangeAttachment(arg0,arg1,arg2,arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveAttachment(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			// RemoveAttachment takes two strings after the receiver, so the call needs three
			// values in total.
			obj.RemoveAttachment(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlaySpine(System.IntPtr L)
	{
		try
		{
			// Seven slots: receiver, asset path, animation name, two Vector3Int values in slots 4
			// and 5, a loop flag and an integer order.
			ToLua.CheckArgsCount(L, 7);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string strAssetsPath = ToLua.CheckString(L, 2);
			string strEffectAnim = ToLua.CheckString(L, 3);
			// StackTraits<Vector3Int>.Check converts the Lua value in slot 4; a value it cannot
			// convert raises an error that the catch below reports.
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			Vector3Int arg3 = StackTraits<Vector3Int>.Check(L, 5);
			bool bLoop = LuaDLL.luaL_checkboolean(L, 6);
			int iOrder = (int)LuaDLL.luaL_checknumber(L, 7);
			int o = obj.PlaySpine(strAssetsPath,strEffectAnim,arg2,arg3,bLoop,iOrder);
			// The int returned by PlaySpine reaches Lua as an integer. StopEffect, GetEffectByGUID
			// and IsEffectFinished each read an int in their second slot.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayPar(System.IntPtr L)
	{
		try
		{
			// Same layout as PlaySpine minus the animation name, so every later slot shifts down
			// by one: the loop flag is slot 5 and the order is slot 6.
			ToLua.CheckArgsCount(L, 6);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string strAssetsPath = ToLua.CheckString(L, 2);
			Vector3Int arg1 = StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			bool bLoop = LuaDLL.luaL_checkboolean(L, 5);
			int iOrder = (int)LuaDLL.luaL_checknumber(L, 6);
			int o = obj.PlayPar(strAssetsPath,arg1,arg2,bLoop,iOrder);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlayScenePar(System.IntPtr L)
	{
		try
		{
			// Reads exactly the same slots as PlayPar; only the D2Entity method that receives them
			// differs.
			ToLua.CheckArgsCount(L, 6);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string strAssetsPath = ToLua.CheckString(L, 2);
			Vector3Int arg1 = StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			bool bLoop = LuaDLL.luaL_checkboolean(L, 5);
			int iOrder = (int)LuaDLL.luaL_checknumber(L, 6);
			int o = obj.PlayScenePar(strAssetsPath,arg1,arg2,bLoop,iOrder);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PlaySceneSpine(System.IntPtr L)
	{
		try
		{
			// Mirrors PlaySpine slot for slot and also returns an int.
			ToLua.CheckArgsCount(L, 7);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			string strAssetsPath = ToLua.CheckString(L, 2);
			string strEffectAnim = ToLua.CheckString(L, 3);
			Vector3Int arg2 = StackTraits<Vector3Int>.Check(L, 4);
			Vector3Int arg3 = StackTraits<Vector3Int>.Check(L, 5);
			bool bLoop = LuaDLL.luaL_checkboolean(L, 6);
			int iOrder = (int)LuaDLL.luaL_checknumber(L, 7);
			int o = obj.PlaySceneSpine(strAssetsPath,strEffectAnim,arg2,arg3,bLoop,iOrder);
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int StopEffect(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			// A fractional number is truncated before StopEffect sees it: 3.0 and 3.9 both become
			// 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.StopEffect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetEffectByGUID(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			int iGUID = (int)LuaDLL.luaL_checknumber(L, 2);
			EffectBase o = obj.GetEffectByGUID(iGUID);
			// The EffectBase found for the given int is pushed as an object, so Lua can call its
			// registered members directly.
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsEffectFinished(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			D2Entity obj = (D2Entity)ToLua.CheckObject<D2Entity>(L, 1);
			int iGUID = (int)LuaDLL.luaL_checknumber(L, 2);
			// Returns the boolean from IsEffectFinished to Lua, so Lua can poll an effect by the
			// same kind of int it got from the Play methods.
			bool o = obj.IsEffectFinished(iGUID);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_runtimeMaterial(System.IntPtr L)
	{
		// o is declared outside the try block, so the catch can pass it to toluaL_exception with a
		// message, which lets the error reflect whether a receiver was found at all.
		object o = null;

		try
		{
			// ToObject performs no type check. If slot 1 holds another type, the cast on the next
			// line throws. If slot 1 is nil, the cast yields null and reading the property throws.
			// The catch handles both.
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			UnityEngine.Material ret = obj.runtimeMaterial;
			// The Material is pushed with the general Push, while the Texture2D and GameObject
			// getters below use PushSealed.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runtimeMaterial on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_runtimeAtlas(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			UnityEngine.Texture2D ret = obj.runtimeAtlas;
			// PushSealed pushes the texture under its static type, Texture2D.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runtimeAtlas on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_guid(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			uint ret = obj.guid;
			// guid is a uint. Pushing it as a Lua number, a double, keeps every uint value exact;
			// for example, 4000000000 does not fit in a signed 32-bit int but survives here.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index guid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_scene(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			D2SceneBace ret = obj.scene;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scene on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_prefabPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			string ret = obj.prefabPath;
			// The string is pushed as a new Lua string, so changing it in Lua does not alter
			// prefabPath.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefabPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_skinName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			string ret = obj.skinName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skinName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sceneUIRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			UnityEngine.GameObject ret = obj.sceneUIRoot;
			// sceneUIRoot has no setter registered, so Lua can read this GameObject but cannot
			// replace it.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sceneUIRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_objRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			UnityEngine.GameObject ret = obj.objRoot;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index objRoot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_speedUp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			int ret = obj.speedUp;
			// speedUp is an int, so Lua receives it as an integer.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speedUp on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int ret = obj.position;
			// Vector3Int properties, from position through uiScale, are all read with PushValue.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int ret = obj.scale;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_rot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int ret = obj.rot;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_entityPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int ret = obj.entityPos;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index entityPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_entityScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int ret = obj.entityScale;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index entityScale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_entityRot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int ret = obj.entityRot;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index entityRot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_targetEntityRot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int ret = obj.targetEntityRot;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index targetEntityRot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_smoothRotTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// smoothRotTime is an int on the C# side, so Lua both reads and writes it as an
			// integer.
			int ret = obj.smoothRotTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index smoothRotTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uiScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int ret = obj.uiScale;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiScale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sortingOrder(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			int ret = obj.sortingOrder;
			// sortingOrder is pushed as an integer; its matching setter truncates any fractional
			// value.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingOrder on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_colorFillEnable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			bool ret = obj.colorFillEnable;
			// Pushed as a Lua boolean; the setter further down requires a boolean in return.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorFillEnable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_runtimeMaterial(System.IntPtr L)
	{
		object o = null;

		try
		{
			// In a setter, slot 1 is the entity being assigned to and slot 2 is the value on the
			// right of the Lua assignment.
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// The new Material must come from slot 2 and pass CheckObject<UnityEngine.Material>.
			UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 2);
			obj.runtimeMaterial = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runtimeMaterial on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_runtimeAtlas(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// Uses the non-generic CheckObject overload with an explicit Type; the result is then
			// cast to Texture2D.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture2D));
			obj.runtimeAtlas = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index runtimeAtlas on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_prefabPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// Assigning a string to entity.prefabPath goes through CheckString and stores the
			// converted value on the entity.
			string arg0 = ToLua.CheckString(L, 2);
			obj.prefabPath = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index prefabPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_skinName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.skinName = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index skinName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_speedUp(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// A Lua assignment such as entity.speedUp = 2.9 stores 2, because the int cast
			// truncates the fraction.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.speedUp = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speedUp on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_position(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// Slot 2 is converted with StackTraits<Vector3Int>.Check. A value it cannot convert
			// raises an error that the catch reports with the property name.
			Vector3Int arg0 = StackTraits<Vector3Int>.Check(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_scale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int arg0 = StackTraits<Vector3Int>.Check(L, 2);
			obj.scale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index scale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_rot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// rot is registered as a separate Lua property from entityRot and targetEntityRot, and
			// this setter writes only rot.
			Vector3Int arg0 = StackTraits<Vector3Int>.Check(L, 2);
			obj.rot = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index rot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_entityPos(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int arg0 = StackTraits<Vector3Int>.Check(L, 2);
			obj.entityPos = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index entityPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_entityScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int arg0 = StackTraits<Vector3Int>.Check(L, 2);
			obj.entityScale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index entityScale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_entityRot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int arg0 = StackTraits<Vector3Int>.Check(L, 2);
			obj.entityRot = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index entityRot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_targetEntityRot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// Only targetEntityRot is written here. The wrapper does not touch entityRot or
			// smoothRotTime.
			Vector3Int arg0 = StackTraits<Vector3Int>.Check(L, 2);
			obj.targetEntityRot = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index targetEntityRot on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_smoothRotTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// Truncates like the other int setters: 0.5 is stored as 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.smoothRotTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index smoothRotTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_uiScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			Vector3Int arg0 = StackTraits<Vector3Int>.Check(L, 2);
			obj.uiScale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiScale on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_sortingOrder(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// The cast keeps the sign and drops the fraction, so -3.5 is stored as -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.sortingOrder = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sortingOrder on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_colorFillEnable(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// luaL_checkboolean reads slot 2 as the boolean that colorFillEnable stores.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.colorFillEnable = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorFillEnable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_onSpineEvent(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			D2Entity obj = (D2Entity)o;
			// CheckDelegate wraps the Lua function in slot 2 as a Spine TrackEntryEventDelegate.
			Spine.AnimationState.TrackEntryEventDelegate arg0 = (Spine.AnimationState.TrackEntryEventDelegate)ToLua.CheckDelegate<Spine.AnimationState.TrackEntryEventDelegate>(L, 2);
			// Plain assignment replaces any delegate set before instead of adding to it. Because
			// no getter is registered, Lua cannot read back the current handler.
			obj.onSpineEvent = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onSpineEvent on a nil value");
		}
	}
}
