// The older SocketManager class, moved out of SocketManager.cs as it was: every caller uses the one in SocketManager.2.cs.
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using LuaInterface;

namespace cs
{
	public class SocketManager : Singleton<SocketManager>
	{
		#region socket raw server
		/// <summary>
		/// One Socket per server type; Close leaves the entry in place, so it stays here after the
		/// connection ends.
		/// </summary>
		private Dictionary<int, Socket> m_socketDict = new Dictionary<int, Socket>();

		public void Connect(int a_serverType,string a_addr, bool a_bDomainName, int a_port, bool a_bReconnect=false)
		{		
			// Any existing entry blocks a new connection, even a closed one; Reconnect is the way
			// to reuse a server type.
			if(m_socketDict.ContainsKey(a_serverType))
			{
				Logger.Error("无法重新连接account 服务器，已经连过account");
				return;
			}

			Logger.LogEx("net", "Connect server{0}", a_serverType);
			Socket newSocket = new Socket ();
			newSocket.serverType = a_serverType;
			newSocket.Connect(a_addr, a_bDomainName, a_port, a_bReconnect);
			m_socketDict.Add (a_serverType, newSocket);

		}

		public void Reconnect(int a_serverType)
		{
			UnityEngine.Debug.LogErrorFormat("Reconnect{0}", a_serverType);
			Socket oldSocket = null;
			if(m_socketDict.TryGetValue(a_serverType, out oldSocket))
			{
				UnityEngine.Debug.LogErrorFormat("找到{0}", a_serverType);
				// Reuses the stored Socket, so its server type stays the same.
				oldSocket.Reconnect();
			}
			else
			{
				UnityEngine.Debug.LogErrorFormat("没有找到{0}", a_serverType);
			}
		}

		public void Close(int a_serverType)
		{
			Logger.LogEx("net", "Close server{0}", a_serverType);
			Socket oldSocket = null;
			if(m_socketDict.TryGetValue(a_serverType, out oldSocket))
			{
				oldSocket.Close();
			}
		}

		public bool isConnected(int a_serverType)
		{
			Socket oldSocket = null;
			if(m_socketDict.TryGetValue(a_serverType, out oldSocket))
			{
				return oldSocket.isConnected;
			}

			return false;
		}
		
		/// <summary>
		/// Kept out of the Lua bindings by NoToLua; an unknown server type sends nothing and logs
		/// nothing.
		/// </summary>
		[LuaInterface.NoToLua]
		public void SendMsg<T>(int a_serverType, int a_nCmd, T msg)
		{
			Socket oldSocket = null;
			if(m_socketDict.TryGetValue(a_serverType, out oldSocket))
			{
				oldSocket.SendMsg(a_nCmd,msg);
			}
		}

		public void SendLuaMessage(int a_nCmd)
		{
			Socket oldSocket = null;

	        // The command alone picks the server type, so a command whose type has no socket is
	        // dropped silently.
	        int server_Type = Utils.GetServerTypeByCommand(a_nCmd);
	        		        
			if(m_socketDict.TryGetValue(server_Type, out oldSocket))
			{
				oldSocket.SendLuaMessage(a_nCmd);
			}
		}

		public void Tick()
		{
			List<int> closeSocketIds = new List<int>();
			// Reads Unity's frame time itself instead of taking it as an argument.
			float elapsed = UnityEngine.Time.deltaTime;
			foreach(Socket eachSocket in m_socketDict.Values)
			{
				eachSocket.Tick(elapsed);

				// A socket that is not connected after its Tick is closed below; because entries
				// stay in the dictionary, this repeats on each later Tick while it stays
				// disconnected.
				if (!eachSocket.isConnected)
				{
					closeSocketIds.Add(eachSocket.serverType);
				}
			}

			foreach(int eachId in closeSocketIds)
			{
				Socket temp = null;
				if(m_socketDict.TryGetValue(eachId, out temp))
				{
					Logger.Error("服务器{0}连接状态不对！", eachId);
					temp.Close();
				}
			}
		}
		
		#endregion

		#region socket handle

		/// <summary>
		/// Maps a command id to its single handler; HandleMsg dispatches through it.
		/// </summary>
		private Dictionary<int, Action<SocketMessage>> _msgHandle = new Dictionary<int, Action<SocketMessage>>();

		public void AddMsgHandle(int a_nCmd, Action<SocketMessage> a_msgHandle)
		{
			Action<SocketMessage> temp = null;
			
			// The first handler for a command wins; a second one is logged and ignored until
			// RemoveMsgHandle frees the command.
			if(_msgHandle!=null && _msgHandle.TryGetValue(a_nCmd,out temp))
			{
				Logger.Error("收到重复的消息处理函数命令字{0}, {1}, {2}", a_nCmd, temp.Target, temp.Method);
				return;
			}

			Logger.LogEx("net", "添加命令字:{0} 函数{1}:{2}", a_nCmd, a_msgHandle.Target, a_msgHandle.Method);
			_msgHandle.Add(a_nCmd, a_msgHandle);
		}

		public void HandleMsg(SocketMessage a_message)
		{
			Action<SocketMessage> temp = null;
			if(_msgHandle!=null && _msgHandle.TryGetValue(a_message.cmd,out temp))
			{
				temp(a_message);
			}else{
				// Messages with no handler are only logged.
				Logger.Error("收到未处理M的消息:"+a_message.cmd);
			}
		}

		public void RemoveMsgHandle(int a_nCmd)
		{
			if(_msgHandle != null)
			{
				_msgHandle.Remove(a_nCmd);
			}
		}
		#endregion
	}
}
