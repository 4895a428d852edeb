/// <summary>
/// Exposes cs.AudioManager to Lua through the ToLua binding layer. Register declares the class with
/// cs.Singleton&lt;cs.AudioManager&gt; as its base, then binds each static callback as a method or
/// as a getter/setter pair. Each callback reads the instance from stack slot 1 and its arguments
/// from the slots after it, calls the matching AudioManager member, and returns how many values it
/// pushed. Overloads are chosen by the stack count, with missing trailing arguments filled by fixed
/// defaults. Exceptions thrown inside a callback are caught and passed to toluaL_exception instead
/// of leaving the callback.
/// </summary>
public class cs_AudioManagerWrap
{
	public cs_AudioManagerWrap()
	{
	}

	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass has to come before the RegFunction and RegVar calls, and EndClass after them,
		// so that every registration lands on this class.
		L.BeginClass(typeof(cs.AudioManager), typeof(cs.Singleton<cs.AudioManager>), null);
		L.RegFunction("PlayBGM", new LuaInterface.LuaCSFunction(PlayBGM));
		L.RegFunction("StopBGM", new LuaInterface.LuaCSFunction(StopBGM));
		L.RegFunction("PlayAudio", new LuaInterface.LuaCSFunction(PlayAudio));
		L.RegFunction("StopAudio", new LuaInterface.LuaCSFunction(StopAudio));
		L.RegFunction("Tick", new LuaInterface.LuaCSFunction(Tick));
		// "New" is bound to the constructor callback, so Lua can build a separate AudioManager
		// instance.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_Createcs_AudioManager));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// BGMEnabled is bound as a property: reads go to get_BGMEnabled and assignments go to
		// set_BGMEnabled.
		L.RegVar("BGMEnabled", new LuaInterface.LuaCSFunction(get_BGMEnabled), new LuaInterface.LuaCSFunction(set_BGMEnabled));
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _Createcs_AudioManager(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only a call with no arguments is accepted, such as AudioManager.New();
			// AudioManager:New() puts the class table on the stack, giving a count of 1, which
			// throws.
			if (count == 0)
			{
				cs.AudioManager obj = new cs.AudioManager();
				LuaInterface.ToLua.PushObject(L, obj);
				// The return value is the number of results pushed; here the new object is the one
				// result.
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: cs.AudioManager.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayBGM(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The count includes the instance in slot 1, so obj:PlayBGM("x") gives a count of 2
			// and uses the defaults true and 1f.
			if (count == 2)
			{
				cs.AudioManager obj = (cs.AudioManager)LuaInterface.ToLua.CheckObject<cs.AudioManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.PlayBGM(arg0, true, 1f);
				// Returning 0 means the call gives Lua no results.
				return 0;
			}
			else if (count == 3)
			{
				cs.AudioManager obj = (cs.AudioManager)LuaInterface.ToLua.CheckObject<cs.AudioManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				obj.PlayBGM(arg0, arg1, 1f);
				return 0;
			}
			else if (count == 4)
			{
				cs.AudioManager obj = (cs.AudioManager)LuaInterface.ToLua.CheckObject<cs.AudioManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				// Lua numbers arrive as doubles and are narrowed to float.
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				obj.PlayBGM(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: cs.AudioManager.PlayBGM");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopBGM(System.IntPtr L)
	{
		try
		{
			// The call must pass exactly the instance; any extra argument raises an error before
			// StopBGM runs.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			cs.AudioManager obj = (cs.AudioManager)LuaInterface.ToLua.CheckObject<cs.AudioManager>(L, 1);
			obj.StopBGM();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAudio(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				cs.AudioManager obj = (cs.AudioManager)LuaInterface.ToLua.CheckObject<cs.AudioManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The defaults here are false and 1f, unlike PlayBGM's true and 1f. The int result
				// is pushed back as a Lua integer.
				int o = obj.PlayAudio(arg0, false, 1f);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 3)
			{
				cs.AudioManager obj = (cs.AudioManager)LuaInterface.ToLua.CheckObject<cs.AudioManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				int o = obj.PlayAudio(arg0, arg1, 1f);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else if (count == 4)
			{
				cs.AudioManager obj = (cs.AudioManager)LuaInterface.ToLua.CheckObject<cs.AudioManager>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int o = obj.PlayAudio(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushinteger(L, o);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: cs.AudioManager.PlayAudio");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopAudio(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			cs.AudioManager obj = (cs.AudioManager)LuaInterface.ToLua.CheckObject<cs.AudioManager>(L, 1);
			// The cast truncates toward zero, so 3.7 becomes 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.StopAudio(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Tick(System.IntPtr L)
	{
		try
		{
			// Tick requires exactly the instance and one number.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			cs.AudioManager obj = (cs.AudioManager)LuaInterface.ToLua.CheckObject<cs.AudioManager>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.Tick(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_BGMEnabled(System.IntPtr L)
	{
		// o is declared outside the try block so that the catch can pass it to the handler
		// together with the nil-index message.
		object o = null;

		try
		{
			// ToObject does not check the type the way CheckObject does. A nil self casts to null,
			// and reading the property then throws into the catch.
			o = LuaInterface.ToLua.ToObject(L, 1);
			cs.AudioManager obj = (cs.AudioManager)o;
			bool ret = obj.BGMEnabled;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BGMEnabled on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_BGMEnabled(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			cs.AudioManager obj = (cs.AudioManager)o;
			// Slot 2 must be a boolean; a number or nil raises an error before the property is
			// set.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.BGMEnabled = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index BGMEnabled on a nil value");
		}
	}
}
