/// <summary>
/// Exposes D2EntityAttachment to Lua: Register binds Lua names to static callbacks, and each
/// callback reads its Lua arguments, calls the matching instance member and pushes any result back.
/// Method callbacks first check the exact argument count, which counts the receiver at stack index
/// 1, then convert each argument in order and return how many values they pushed (1 for a result, 0
/// for none). Field getters and setters skip that count check, and their error messages name the
/// field. Every callback catches .NET exceptions and returns through toluaL_exception, so failures
/// surface as Lua errors.
/// </summary>
public class D2EntityAttachmentWrap
{
	/// <summary>
	/// Must run on a state before Lua code can use D2EntityAttachment; every RegFunction and RegVar
	/// call has to sit between BeginClass and EndClass to land on this class's table.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing object as the base type means no parent wrapper's members are inherited by the
		// Lua class.
		L.BeginClass(typeof(D2EntityAttachment), typeof(object));
		L.RegFunction("Initialize", Initialize);
		L.RegFunction("Update", Update);
		L.RegFunction("Clear", Clear);
		L.RegFunction("PlaySpine", PlaySpine);
		L.RegFunction("PlayPar", PlayPar);
		L.RegFunction("PlayScenePar", PlayScenePar);
		L.RegFunction("PlaySceneSpine", PlaySceneSpine);
		L.RegFunction("StopEffect", StopEffect);
		L.RegFunction("GetEffectByGUID", GetEffectByGUID);
		L.RegFunction("IsEffectFinished", IsEffectFinished);
		// Lua code constructs instances through New, which is routed to the zero-argument
		// constructor callback below.
		L.RegFunction("New", _CreateD2EntityAttachment);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading or assigning the field from Lua
		// calls the get_ and set_ callbacks rather than touching a table slot.
		L.RegVar("owner", get_owner, set_owner);
		L.RegVar("attachTypeMask", get_attachTypeMask, set_attachTypeMask);
		L.RegVar("boneName", get_boneName, set_boneName);
		L.RegVar("objRoot", get_objRoot, set_objRoot);
		L.RegVar("ownerTransDirty", get_ownerTransDirty, set_ownerTransDirty);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateD2EntityAttachment(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns how many values were passed, so only a call with no arguments at
			// all constructs an object; passing even a single nil takes the throw branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				D2EntityAttachment obj = new D2EntityAttachment();
				LuaInterface.ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new wrapped object, is on the stack.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: D2EntityAttachment.New");
			}
		}
		catch(System.Exception e)
		{
			// Turns the managed exception into a Lua error instead of letting it propagate out of
			// a native callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Initialize(System.IntPtr L)
	{
		try
		{
			// The count of 4 is the receiver plus three arguments; any other count is rejected
			// before the receiver is even read.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			D2Entity arg0 = (D2Entity)LuaInterface.ToLua.CheckObject<D2Entity>(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 2.9 becomes
			// 2 and -2.9 becomes -2; every int argument in this class is converted the same way.
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			bool o = obj.Initialize(arg0, arg1, arg2);
			// The boolean from Initialize is the single value returned to Lua.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Update(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Update(arg0);
			// Update produces nothing, so zero results are reported.
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Clear(System.IntPtr L)
	{
		try
		{
			// Only the receiver is accepted; Clear takes no extra arguments.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			obj.Clear();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlaySpine(System.IntPtr L)
	{
		try
		{
			// Seven slots are the receiver plus six arguments in fixed order: two strings, two
			// Vector3Int values, a boolean, then an integer.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// StackTraits converts the Lua value at this index into a Vector3Int; a value of the
			// wrong kind raises an error that the catch below reports.
			Vector3Int arg2 = LuaInterface.StackTraits<Vector3Int>.Check(L, 4);
			Vector3Int arg3 = LuaInterface.StackTraits<Vector3Int>.Check(L, 5);
			bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			int o = obj.PlaySpine(arg0, arg1, arg2, arg3, arg4, arg5);
			// The integer from PlaySpine is pushed as a Lua integer and is the call's only result.
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayPar(System.IntPtr L)
	{
		try
		{
			// Six slots: the receiver, one string, two Vector3Int values, a boolean and an
			// integer, i.e. PlaySpine's layout without its second string.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Vector3Int arg1 = LuaInterface.StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = LuaInterface.StackTraits<Vector3Int>.Check(L, 4);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			int o = obj.PlayPar(arg0, arg1, arg2, arg3, arg4);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayScenePar(System.IntPtr L)
	{
		try
		{
			// Argument layout and conversions match PlayPar exactly; only the instance method
			// called differs.
			LuaInterface.ToLua.CheckArgsCount(L, 6);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Vector3Int arg1 = LuaInterface.StackTraits<Vector3Int>.Check(L, 3);
			Vector3Int arg2 = LuaInterface.StackTraits<Vector3Int>.Check(L, 4);
			bool arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
			int arg4 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 6);
			int o = obj.PlayScenePar(arg0, arg1, arg2, arg3, arg4);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int PlaySceneSpine(System.IntPtr L)
	{
		try
		{
			// Argument layout and conversions match PlaySpine exactly; only the instance method
			// called differs.
			LuaInterface.ToLua.CheckArgsCount(L, 7);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			Vector3Int arg2 = LuaInterface.StackTraits<Vector3Int>.Check(L, 4);
			Vector3Int arg3 = LuaInterface.StackTraits<Vector3Int>.Check(L, 5);
			bool arg4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 6);
			int arg5 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 7);
			int o = obj.PlaySceneSpine(arg0, arg1, arg2, arg3, arg4, arg5);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int StopEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			// The integer key is truncated like every other numeric argument before StopEffect
			// receives it.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StopEffect(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int GetEffectByGUID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The EffectBase returned here is handed to PushObject unchanged.
			EffectBase o = obj.GetEffectByGUID(arg0);
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int IsEffectFinished(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			D2EntityAttachment obj = (D2EntityAttachment)LuaInterface.ToLua.CheckObject<D2EntityAttachment>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The boolean from IsEffectFinished is pushed as the single result.
			bool o = obj.IsEffectFinished(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_owner(System.IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever receiver was read, possibly
		// null, to the exception helper together with the field-specific message.
		object obj = null;

		try
		{
			// ToObject performs no type check: a receiver of another type fails at the cast with
			// InvalidCastException, while a null receiver passes the cast and fails on the field
			// read with NullReferenceException; both reach the catch.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			D2Entity ret = target.owner;
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index owner on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_attachTypeMask(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			int ret = target.attachTypeMask;
			// The int mask is pushed as a Lua integer, so Lua sees it unchanged.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index attachTypeMask on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_boneName(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			string ret = target.boneName;
			// The string is pushed with lua_pushstring and returned as the getter's one result.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index boneName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_objRoot(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			UnityEngine.GameObject ret = target.objRoot;
			// GameObject is a sealed type, so it uses PushSealed, whereas owner above uses
			// PushObject.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index objRoot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ownerTransDirty(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			bool ret = target.ownerTransDirty;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ownerTransDirty on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_owner(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			// The receiver at index 1 is not type-checked, but the new value at index 2 must be a
			// D2Entity or CheckObject raises an error before anything is assigned.
			D2Entity arg0 = (D2Entity)LuaInterface.ToLua.CheckObject<D2Entity>(L, 2);
			target.owner = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index owner on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_attachTypeMask(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			// A fractional value is truncated before it is stored, so assigning 5.8 from Lua
			// stores 5.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			target.attachTypeMask = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index attachTypeMask on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_boneName(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			// CheckString requires a string value at index 2, otherwise no assignment happens.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			target.boneName = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index boneName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_objRoot(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			// Uses the non-generic CheckObject with an explicit Type, then casts the result to
			// GameObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			target.objRoot = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index objRoot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_ownerTransDirty(System.IntPtr L)
	{
		object obj = null;

		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			D2EntityAttachment target = (D2EntityAttachment)obj;
			// luaL_checkboolean requires a boolean at index 2, otherwise the call errors before
			// ownerTransDirty is changed.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			target.ownerTransDirty = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			// Setters report failures with the same nil-index message as the matching getter for
			// this field.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, obj, "attempt to index ownerTransDirty on a nil value");
		}
	}
}
