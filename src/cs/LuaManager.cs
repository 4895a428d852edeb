/*
 * Owns the ToLua LuaState as a Singleton. _Initialize installs the LuaFileLoader, starts the
 * state, opens the pb and cjson libraries and then binds the wrappers, while _Clear releases the
 * update hook and the state. The DoFile, DoString and InvokeLuaFunc methods run Lua code and stop
 * GameWorld before rethrowing any exception. Tick calls the Lua function registered through
 * SetUpdateFunction, passing the registered table and the elapsed time.
 */
using System;
using LuaInterface;
using UnityEngine;

namespace cs
{
	public class LuaManager : Singleton<LuaManager>, IUpdate
	{
		private LuaState m_luaState = null;
		private LuaTable m_updateTable = null;
		private LuaFunction m_onUpdate = null;

		public LuaManager()
		{
			
		}
		
		#region 直接导出给外部的接口
		
		[NoToLuaAttribute]
		public void DoFile(string a_strName)
		{
			try
			{
				m_luaState.DoFile(a_strName);
			}
			catch (Exception e)
			{
				// Every exception type stops GameWorld before it reaches the caller.
				GameWorld.Stop();
				throw e;
			}
		}
		
		[NoToLuaAttribute]
		public void DoString(string a_str)
		{
			try
			{
				m_luaState.DoString(a_str);
			}
			catch (Exception e)
			{
				GameWorld.Stop();
				throw e;
			}
		}

		[NoToLuaAttribute]
		public T DoString<T>(string a_str)
		{
			try
			{
				return m_luaState.DoString<T>(a_str);
			}
			catch (Exception e)
			{
				GameWorld.Stop();
				throw e;
			}
		}
		
		[NoToLuaAttribute]
		public R1 InvokeLuaFunc<T1, T2,R1>(string a_funcName, T1 a_arg1, T2 a_arg2)
		{
			try
			{
				return m_luaState.Invoke<T1,T2,R1>(a_funcName, a_arg1, a_arg2);
			}
			catch (Exception e)
			{
				GameWorld.Stop();
				throw e;
			}
		}

		[NoToLuaAttribute]
		public void Tick(float a_fElapsed)
		{
            // Nothing runs until SetUpdateFunction has stored a function.
            if(m_onUpdate != null)
			{
                m_onUpdate.BeginPCall();
                // The table is pushed first, so the Lua function receives it as its first argument
                // and the elapsed time as its second, as a method call on that table would.
                m_onUpdate.Push(m_updateTable);
                m_onUpdate.Push(a_fElapsed);
                m_onUpdate.PCall();
                m_onUpdate.EndPCall();
            }
		}
		
		public void SetUpdateFunction(LuaTable a_table, LuaFunction a_func)
		{
			// References held from before are disposed before the new ones are stored; passing
			// nulls just removes the update hook.
			if (m_updateTable != null)
			{
				m_updateTable.Dispose();
				m_updateTable = null;
			}

			if (m_onUpdate != null)
			{
				m_onUpdate.Dispose();
				m_onUpdate = null;
			}
			
			m_updateTable = a_table;
			m_onUpdate = a_func;
		}
		#endregion
		
		#region 初始化以及析构
		protected virtual void _CreateFileLoader()
		{
			// The LuaFileLoader constructor stores itself as LuaFileUtils.instance, so no
			// reference is kept here; it is created before the LuaState.
			new LuaFileLoader();
		}
		
		protected override void _Initialize()
		{
			_CreateFileLoader();
			
			// An existing state is reused and started again rather than replaced.
			if (m_luaState == null)
			{
				m_luaState = new LuaInterface.LuaState();
			}
			
			m_luaState.Start();
            m_luaState.OpenLibs(LuaDLL.luaopen_pb);
            _OpenCJson();

            //没有调用释放的地方
            LuaBinder.Bind(m_luaState);
            DelegateFactory.Init();
		}
		
		protected override void _Clear()
		{
			if (m_onUpdate != null)
			{
				m_onUpdate.Dispose();
				m_onUpdate = null;
			}
            
			m_luaState.Dispose();
			m_luaState = null;
		}

		protected void _OpenCJson()
        {
            // Pushes the registry's _LOADED table; each LuaSetField(-2, name) below moves the
            // library value on top of the stack into that table, so require "cjson" and require
            // "cjson.safe" find them.
            m_luaState.LuaGetField(LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
            m_luaState.OpenLibs(LuaDLL.luaopen_cjson);
            m_luaState.LuaSetField(-2, "cjson");

            m_luaState.OpenLibs(LuaDLL.luaopen_cjson_safe);
            m_luaState.LuaSetField(-2, "cjson.safe");
        }
		#endregion
	}
}
