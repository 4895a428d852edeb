/*
 * Keeps one TCP connection to a server and frames messages over it: every send puts a 5-byte
 * header (2 bytes of command, 3 bytes of payload length) in front of the payload, and receives cut
 * the byte stream back into messages. Connect, send and receive completions run on socket I/O
 * threads. They only set lock-guarded dirty flags or queue pooled messages. Tick, called from the
 * game loop, turns those flags into callbacks and hands queued messages to
 * SocketManager.HandleMsg. Reconnect tears down the socket and arms a countdown that Tick uses for
 * up to three retries, and Close marks the object invalid so Tick and Reconnect stop acting.
 */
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
	/// <summary>
	/// SocketManager keeps one instance per server type and reuses it across connects, so the
	/// callbacks set on it outlive any single connection.
	/// </summary>
	public class Socket  
	{
		/// <summary>
		/// Set by Connect and cleared by Close or by an empty DNS lookup in _InitSocket; while it
		/// is false, Tick returns at once and Reconnect is ignored.
		/// </summary>
		private bool m_bValid = false;
		/// <summary>
		/// Port, address and domain flag are written only after _InitSocket has built a socket and
		/// started its connect, so the reconnect timer retries the target of the last such call.
		/// </summary>
		private int m_nPort = -1;

		// command byte
		private byte[] m_cmdByte = new byte[4];
		// lenth byte
		private byte[] m_lengthByte = new byte[4];

		// command and lenth byte
		private byte[] m_headByte = new byte[5];

		// send bytes
		private DynamicBuffer m_sendBytes = new DynamicBuffer();

		/// <summary>
		/// Set by SocketManager.ConnectSocket; the connect callbacks installed by SocketManager
		/// read it when they run, to decide whether to close the wait UI.
		/// </summary>
		public bool bModal { get; set; }
		/// <summary>
		/// Used here only in log text and UI event strings; SocketManager uses the same value as
		/// its dictionary key.
		/// </summary>
		public int serverType { get { return m_serverType; } set { m_serverType = value; } }
		/// <summary>
		/// These callbacks are invoked only from Tick, on the thread that calls Tick, never from an
		/// I/O completion thread.
		/// </summary>
		public Action onConnectSuccess { get { return m_onConnectSuccess; } set { m_onConnectSuccess = value; } }
		public Action onConnectFail { get { return m_onConnectFail; } set { m_onConnectFail = value; } }
		public Action onReconnectSuccess { get { return m_onReconnectSuccess; } set { m_onReconnectSuccess = value; } }
		public Action onReconnectFail { get { return m_onReconnectFail; } set { m_onReconnectFail = value; } }
		public Action onDisconnect { get { return m_onDisconnect; } set { m_onDisconnect = value; } }

		/// <summary>
		/// The valid flag is set before the socket is built so that a failed DNS lookup can clear
		/// it again. When a socket object already exists, _InitSocket builds nothing, which is why
		/// SocketManager.ConnectSocket calls Close first.
		/// </summary>
		public  void Connect(string a_addr, bool a_bDomainName, int a_port, bool a_bReconnect=false)
		{
			m_bValid = true;
			_InitSocket(a_addr,a_bDomainName,a_port, a_bReconnect);
		}

		/// <summary>
		/// Drops the current socket, allows 3 attempts and sets a 0.01 s delay, so the first
		/// attempt normally starts in the next Tick. The WaitServerGuiOpen posted here is closed by
		/// Tick on reconnect success or on the final failure.
		/// </summary>
		public  void Reconnect()
		{
			if (!m_bValid)
				return;
		
			_ClearSocket();
			m_nReconnectCount = 3;
			m_fReconnectTime = 0.01f;
			Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiOpen",String.Format("socket:{0} reconnect", m_serverType));
			
			Logger.LogEx("net", "命令重连3次");
		}

		public  void Close()
		{
			m_bValid = false;
			_ClearSocket();
		}

		/// <summary>
		/// Probes with a zero-byte send in non-blocking mode, then restores the previous blocking
		/// mode in finally. WouldBlock counts as connected, while any other socket error, a null
		/// argument or a disposed socket counts as not connected. A probe that raises nothing
		/// leaves state at -1 and returns true after logging. A null socket returns false without
		/// probing.
		/// </summary>
		public bool isConnected
		{
			get
			{
				if(m_socket == null)
				{
					return false;
				}
				int state = -1;
				
				bool blockingState = m_socket.Blocking;
				try
				{
					m_socket.Blocking = false;
					m_socket.Send(ms_tmp, 0, 0);
				}
				catch (SocketException se)
				{
					  if( se.SocketErrorCode == SocketError.WouldBlock)
					  {
					  	Logger.Error("SocketError.WouldBlock");
					  	state = 1;
					  } 
					  else 
					  {
					  	Logger.Error("判断socket是否连,error:{0}",  se.NativeErrorCode );	
					    state = 0;
					  }
				}
				catch (ArgumentNullException)
				{
					Logger.Error("判断socket是否连接，ArgumentNullException");
					state = 0;
				}
				catch (ObjectDisposedException)
				{
					Logger.Error("判断socket是否连接，ObjectDisposedException");
					state = 0;
				}
				finally
				{
					m_socket.Blocking = blockingState;
				}
				
				if (state == -1)
				{
					 Logger.Error("判断socket是否连接，没有异常");
				}

				return state != 0;
			}
		}

		/// <summary>
		/// Serializes the message, frames it into the shared m_sendBytes buffer and posts it on the
		/// one shared send args object. A false return from SendAsync means the send finished
		/// synchronously with no Completed event, so the handler runs inline. Without a socket the
		/// message is logged and dropped.
		/// </summary>
		[NoToLua]
		public  void SendMsg<T>( int a_nCmd, T msg)
		{
			if (m_socket != null)  
			{  
				byte[] data = CSPacket.Serialize<T>(msg);
				Logger.LogEx("common", "SendMsg------------------>1");
				DynamicBuffer buffer = _PackMsgForSend(a_nCmd,data);
				m_sendSAEA.SetBuffer(buffer.data,0,buffer.dataCount);
				if (!m_socket.SendAsync(m_sendSAEA))  
				{  
					_OnSendComplete(m_socket, m_sendSAEA);  
				}  
			}
			else
			{
				Logger.Error("发送消息{0}失败，websocket无连接",a_nCmd);
			}
		}

		/// <summary>
		/// Same path as the generic overload, using the non-generic serializer.
		/// </summary>
		[NoToLua]
		public  void SendMsg(int a_nCmd, object msg)
		{
			if (m_socket != null) 
			{ 
				byte[] data = CSPacket.Serialize(msg);
				Logger.LogEx("common", "SendMsg------------------>2");
				DynamicBuffer buffer = _PackMsgForSend(a_nCmd,data);
				m_sendSAEA.SetBuffer(buffer.data,0,buffer.dataCount);
				if (!m_socket.SendAsync(m_sendSAEA))  
				{  
					_OnSendComplete(m_socket, m_sendSAEA);  
				}  
			}
			else
			{
				Logger.Error("发送消息{0}失败，websocket无连接",a_nCmd);
			}
		}

		/// <summary>
		/// The payload is whatever CSNetData.data holds at the moment of the call, framed with
		/// a_nCmd.
		/// </summary>
		public  void SendLuaMessage(int a_nCmd)
		{
			if (m_socket != null)  
			{
				Logger.LogEx("common", "SendLuaMessage------------------>2");
				DynamicBuffer buffer = _PackMsgForSend(a_nCmd, CSNetData.data);
				m_sendSAEA.SetBuffer(buffer.data,0,buffer.dataCount);
				if (!m_socket.SendAsync(m_sendSAEA))  
				{  
					_OnSendComplete(m_socket, m_sendSAEA);  
				}  
			}
			else
			{
				Logger.Error("发送lua消息{0}失败，socket{1}并没有连接",a_nCmd, m_serverType);
			}
		}

		/// <summary>
		/// Takes the low bytes of the BitConverter output in the machine byte order, which is
		/// little-endian on common platforms. Example: cmd 258 with a 300-byte payload gives the
		/// header 02 01 2C 01 00, then the payload. Only the low 16 bits of the command and the low
		/// 24 bits of the length are kept. The method returns the shared m_sendBytes, which the
		/// next call overwrites.
		/// </summary>
		private DynamicBuffer _PackMsgForSend(int a_nCmd, byte[] a_data) 
		{ 
			m_cmdByte = BitConverter.GetBytes(a_nCmd); 
			m_lengthByte = BitConverter.GetBytes(a_data.Length); 

			m_headByte[0] = m_cmdByte[0]; 
			m_headByte[1] = m_cmdByte[1]; 
			m_headByte[2] = m_lengthByte[0]; 
			m_headByte[3] = m_lengthByte[1]; 
			m_headByte[4] = m_lengthByte[2]; 

			// Clearing first makes the buffer hold exactly one frame.
			m_sendBytes.Clear ();
			m_sendBytes.AddData (m_headByte, 0, 5);
			m_sendBytes.AddData (a_data, 0, a_data.Length);

			string headString = Convert.ToBase64String (m_headByte);
			Logger.LogEx("net", "发送消息:{0} 长度：{1} 包头：{2}", a_nCmd, a_data.Length, headString);
			return m_sendBytes;
		}

		/// <summary>
		/// Runs on an I/O thread, or inline from _InitSocket. A failure only raises the flag for
		/// Tick. A success raises the success flag and starts the first receive; every later
		/// receive is re-armed from _OnReceiveComplete.
		/// </summary>
		void _OnConnectComplete(object sender, SocketAsyncEventArgs e)
		{ 
			if (e.SocketError != SocketError.Success) 
			{
				Logger.Error("socket连接失败:{0} 类型:{1}", e.SocketError.ToString(), m_serverType);
				lock(m_lockerForConnectFail)
				{
					m_bConnectFailDirty = true;
				}
				return;
			}
				
			System.Net.Sockets.Socket tempSocket = sender as System.Net.Sockets.Socket;  
			Logger.LogEx("net", "{0}:socket连接服务器:{1}成功", m_serverType, tempSocket.RemoteEndPoint.ToString());

			lock(m_lockerForConnectSuccess)
			{
				m_bConnectSuccessDirty = true;
			}

			if (!tempSocket.ReceiveAsync(m_receiveSAEA))  
			{  
				_OnReceiveComplete(tempSocket, m_receiveSAEA);  
			}  
		}  

		/// <summary>
		/// Counterpart of _OnConnectComplete for attempts started by the reconnect timer. Its flags
		/// feed the retry logic in Tick rather than the connect callbacks.
		/// </summary>
		void _OnReconnectComplete(object sender, SocketAsyncEventArgs e)
		{
			if(e.SocketError != SocketError.Success)
			{
				lock(m_lockerForReconnectFail)
				{
					m_bReconnectFailDirty = true;
				}
				return;
			}

			lock(m_lockerForReconnectSuccess)
			{
				m_bReconnectSuccessDirty = true;
			}

			System.Net.Sockets.Socket tempSocket = sender as System.Net.Sockets.Socket;  
			if (!tempSocket.ReceiveAsync(m_receiveSAEA))  
			{  
				_OnReceiveComplete(tempSocket, m_receiveSAEA);  
			}  
		}

		/// <summary>
		/// OperationAborted, which a send pending on a closed socket completes with, is only
		/// logged. A success logs the sent bytes as Base64. Any other error is flagged as a
		/// disconnect for Tick.
		/// </summary>
		void _OnSendComplete(object sender, SocketAsyncEventArgs e) 
		{
			if (e.SocketError == SocketError.OperationAborted)  
			{
				Logger.LogEx("net", "有错误{0}", e.SocketError);
			}
			else
			{
				if (e.SocketError == SocketError.Success) 
				{  
					string str = Convert.ToBase64String(e.Buffer,e.Offset,e.Count);
					Logger.LogEx("net", "socket成功发送:{0}", str);
				}
				else
				{
					Logger.Error("OnSendComplete socket发送失败:{0} 类型:{1}", e.SocketError.ToString(), m_serverType);
					lock(m_lockerForDisconnect)
					{
						m_bDisconnectedDirty = true;
				}
				}
			}
		}
		/// <summary>
		/// Scratch arrays of 4 bytes so BitConverter.ToInt32 can read the 2-byte command and the
		/// 3-byte length; their top bytes are zeroed on every frame.
		/// </summary>
		private byte[] m_receiveCmd = new byte[4];
        private byte[] m_receiveLenthByte = new byte[4];

        /// <summary>
        /// m_cacheBytes holds the unconsumed tail of earlier receives, either a partial header or a
        /// partial payload, until more bytes arrive; m_tempBytes is where that tail and the new
        /// bytes are joined.
        /// </summary>
        private DynamicBuffer m_cacheBytes = new DynamicBuffer();
        private DynamicBuffer m_tempBytes = new DynamicBuffer();
		void _OnReceiveComplete(object sender, SocketAsyncEventArgs e) 
		{
			// OperationAborted (error code 995) is only logged. Unlike other errors it does not raise
			// the disconnect flag.
			if (e.SocketError == SocketError.OperationAborted)  
			{
				Logger.LogEx("net", "有错误{0}", e.SocketError);
			}
			else
			{	
				System.Net.Sockets.Socket tempSocket = sender as System.Net.Sockets.Socket;  
				if (e.SocketError == SocketError.Success && e.BytesTransferred > 0) 
				{  
					if (e.BytesTransferred > 0) 
					{  
						Logger.LogEx("net", "收到数据：{0}  offset：{1}", e.BytesTransferred, e.Offset);

						// 实际能够处理的数据
						int toDealOffset = 0;
						int toDealCount = 0;
						byte[] toDealData = null;

						// 有缓存数据需要合并
						if (m_cacheBytes.dataCount > 0)
						{
							Logger.LogEx("net", "有缓存的数据：{0}", m_cacheBytes.dataCount);
							// The tail is copied first and the new bytes after it, so parsing
							// restarts at offset 0 of m_tempBytes.
							m_tempBytes.Clear();
							m_tempBytes.AddData(m_cacheBytes.data, 0, m_cacheBytes.dataCount);
							m_tempBytes.AddData(e.Buffer, e.Offset, e.BytesTransferred);

							toDealData = m_tempBytes.data;
							toDealOffset = 0;
							toDealCount = m_tempBytes.dataCount;
							Logger.LogEx("net", "合并后：{0} offset：{1}", toDealCount, toDealOffset);
						}
						else
						{
							// With no cached tail, frames are parsed straight out of the receive
							// buffer, without a copy.
							toDealData = e.Buffer;
							toDealOffset = e.Offset;
							toDealCount = e.BytesTransferred;
							Logger.LogEx("net", "没有缓存的数据：{0} offset：{1}", toDealCount, toDealOffset);
						}

						// Each pass consumes one frame of 5 + len bytes. Example: 12 bytes arrive
						// and the header says len 7. Since 0 + 4 + 7 = 11 < 12, bytes 5 to 11
						// become the payload and the offset moves to 12, which ends the loop with
						// nothing cached. Had only 11 bytes arrived, the loop would break and
						// cache all 11.
						while(toDealOffset < toDealCount)
						{
							// 没有包头
							if (toDealOffset + 4 >= toDealCount)
							{
								Logger.LogEx("net", "断包 收到的所有数据长度不足5, 无法计算");
								break;
							}

							// Bytes 0-1 of the frame are the command and bytes 2-4 the payload
							// length. The break above fires whenever fewer than 5 bytes remain.
							m_receiveCmd[0] = toDealData[toDealOffset];
							m_receiveCmd[1] = toDealData[toDealOffset + 1];
							m_receiveCmd[2] = 0;
							m_receiveCmd[3] = 0;

							m_receiveLenthByte[0] = toDealData[toDealOffset + 2];
							m_receiveLenthByte[1] = toDealData[toDealOffset + 3];
							m_receiveLenthByte[2] = toDealData[toDealOffset + 4];
							m_receiveLenthByte[3] = 0;

							int len = System.BitConverter.ToInt32(m_receiveLenthByte, 0);

							// 整包
							if (toDealOffset + 4 + len < toDealCount)
							{
								// The queue and the message pool are shared with Tick on the game
								// thread, so the pooled Get and the enqueue both happen under the
								// queue lock.
								lock(m_lockerForMsgQueue)
								{
									SocketMessage newMessage = m_messagePool.Get();
									newMessage.cmd = BitConverter.ToInt32(m_receiveCmd,0);
									newMessage.data.Clear();

									newMessage.data.AddData(toDealData,toDealOffset + 5, len);
									m_queueMessages.Enqueue(newMessage);
								}
								// Skips the 5-byte header plus the payload.
								toDealOffset = toDealOffset  + 4 + len + 1;	
								Logger.LogEx("net", "处理好的消息长度：{0} cmd：{1} 新的offset：{2}", len, BitConverter.ToInt32(m_receiveCmd,0), toDealOffset);
							}else
							{
								int nCmd = BitConverter.ToInt32(m_receiveCmd,0);
								Logger.LogEx("net", "断包 消息总长度：{0} cmd：{1}", len, nCmd);
								break;
							}
						}

						// Whatever the loop could not consume replaces the cache, and the cache is
						// emptied when everything was consumed. The copy is needed because the
						// next receive overwrites e.Buffer.
						if (toDealOffset < toDealCount)
						{
							m_cacheBytes.Clear();
							m_cacheBytes.AddData(toDealData, toDealOffset, toDealCount-toDealOffset);
							Logger.LogEx("net", "缓存的消息长度：{0}", toDealCount-toDealOffset);
						}
						else
						{
							m_cacheBytes.Clear();
							Logger.LogEx("net", "无缓存的数据");
						}
					}  
					// The receive args are re-armed on every completion that brought bytes. When
					// ReceiveAsync returns false it finished synchronously and raises no Completed
					// event, so the handler is called directly.
					if (!tempSocket.ReceiveAsync(e))  
					{  
						_OnReceiveComplete(tempSocket, e);  
					}  
				}  
				else  
				{
					// A zero-byte receive (the peer closed) or any other receive error is reported
					// as a disconnect, which the next Tick turns into onDisconnect.
					Logger.LogEx("net", "有错误：{0} 认为断线", e.SocketError);
					lock(m_lockerForDisconnect)
					{
						m_bDisconnectedDirty = true;
					}
				}  
			}
		}  

		/// <summary>
		/// Static one-byte buffer used only by the zero-length probe in isConnected.
		/// </summary>
		private static byte[] ms_tmp = new byte[1];
		/// <summary>
		/// Builds nothing when a socket already exists. A domain name takes the first DNS address,
		/// whose family decides the socket family, while a literal address is parsed and given the
		/// IPv4 family. The method enables keep-alive and creates fresh send and receive args, then
		/// starts a connect whose completion goes to the reconnect handler or the connect handler,
		/// depending on a_bReconnect. Any exception is only logged.
		/// </summary>
		void _InitSocket(string a_addr,bool a_bDomainName, int a_port, bool a_bReconnect=false)
		{
			try
			{
				if (m_socket == null)  
				{ 
					AddressFamily tFamily = AddressFamily.InterNetwork;
					IPAddress hostIP = null;
					if (a_bDomainName)
					{
						System.Net.IPAddress[] ips = Dns.GetHostAddresses(a_addr);				
						if (ips == null || ips.Length <= 0) 
						{
							// Clearing m_bValid stops Tick for this socket until Connect is called
							// again.
							m_bValid = false;
							Logger.Error("连接socket失败，无法解析地址{0}",a_addr);
							return;
						}

						hostIP = ips[0];
						tFamily = hostIP.AddressFamily;
					}
					else
					{
						hostIP = System.Net.IPAddress.Parse(a_addr);
						tFamily = AddressFamily.InterNetwork;
					}
					
					m_socket = new System.Net.Sockets.Socket(tFamily, SocketType.Stream, ProtocolType.Tcp);
					m_socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
					IPEndPoint tIPEndPoint = new IPEndPoint(hostIP, a_port);

					m_sendSAEA = new SocketAsyncEventArgs();
					m_sendSAEA.Completed +=_OnSendComplete;

					// receive args
					byte[] tReceiveData = new byte[1024];
					// Each receive reads at most 1024 bytes, so larger frames arrive in pieces and
					// are put back together through m_cacheBytes.
					m_receiveSAEA = new SocketAsyncEventArgs();
					m_receiveSAEA.RemoteEndPoint = tIPEndPoint;
					m_receiveSAEA.SetBuffer(tReceiveData, 0, tReceiveData.Length);
					m_receiveSAEA.Completed += _OnReceiveComplete;

					if(a_bReconnect)
					{
						m_reconnectSAEA = new SocketAsyncEventArgs (); 
						m_reconnectSAEA.RemoteEndPoint = tIPEndPoint; 
						m_reconnectSAEA.Completed += _OnReconnectComplete;
						Logger.LogEx("net", "socket重新连接, 服务器类型{0}", m_serverType);
						if (!m_socket.ConnectAsync (m_reconnectSAEA)) 
						{   
							_OnReconnectComplete (m_socket, m_reconnectSAEA);   
						}
					}
					else
					{
						m_connectSAEA = new SocketAsyncEventArgs ();   
						m_connectSAEA.RemoteEndPoint = tIPEndPoint;   
						m_connectSAEA.Completed += _OnConnectComplete;   
						if (!m_socket.ConnectAsync (m_connectSAEA)) 
						{   
							_OnConnectComplete (m_socket, m_connectSAEA);   
						}
					}
                    
					m_strAddr = a_addr;
					m_nPort = a_port;
					m_bDomain = a_bDomainName;
				}  
			}
			catch (Exception e)
			{
				if (a_bReconnect)
				{
					Logger.Error("socket重新连接异常"+ e.Message);
				}else
				{
					Logger.Error("socket连接异常"+ e.Message);
				}	
			}
		}

		/// <summary>
		/// Closing the socket first makes any pending async operation complete with an error before
		/// the args are disposed. A partial frame cached from this connection is dropped.
		/// </summary>
		void _ClearSocket()
		{
			m_cacheBytes.Clear();
			if (m_socket != null)
			{
				m_socket.Close();
				m_socket = null;
			}

			if (m_connectSAEA != null)
			{
				m_connectSAEA.Dispose();
				m_connectSAEA = null;
			}

			if (m_reconnectSAEA != null)
			{
				m_reconnectSAEA.Dispose();
				m_reconnectSAEA = null;
			}

			if (m_sendSAEA != null)
			{
				m_sendSAEA.Dispose();
				m_sendSAEA = null;
			}

			if (m_receiveSAEA != null)
			{
				m_receiveSAEA.Dispose();
				m_receiveSAEA = null;
			}
		}

		private int m_serverType;
		private string m_strAddr;
		private bool m_bDomain;
        private System.Net.Sockets.Socket m_socket;
		private SocketAsyncEventArgs m_connectSAEA; 
		private SocketAsyncEventArgs m_reconnectSAEA; 
		private SocketAsyncEventArgs m_sendSAEA;  
		private SocketAsyncEventArgs m_receiveSAEA; 

		/// <summary>
		/// Filled by the receive path on an I/O thread and drained by Tick; guarded by
		/// m_lockerForMsgQueue together with m_messagePool.
		/// </summary>
		private Queue<SocketMessage> m_queueMessages = new Queue<SocketMessage>();
		private ObjectPool<SocketMessage> m_messagePool = new ObjectPool<SocketMessage>(null, null, null);
		private object m_lockerForMsgQueue = new object();
		/// <summary>
		/// Each dirty flag has its own lock. An I/O thread sets the flag under it, and Tick reads
		/// the flag, acts on it and clears it under the same lock.
		/// </summary>
		private object m_lockerForConnectSuccess = new object();
		private object m_lockerForConnectFail = new object();
		private object m_lockerForDisconnect = new object();
		private object m_lockerForReconnectSuccess = new object();
		private object m_lockerForReconnectFail = new object();

		private bool m_bConnectSuccessDirty = false;
		private bool m_bConnectFailDirty = false;
		private bool m_bDisconnectedDirty = false;

		/// <summary>
		/// m_fReconnectTime counts down in Tick while it is positive; m_nReconnectCount is the
		/// number of attempts still allowed.
		/// </summary>
		private float m_fReconnectTime = 0.0f;
		private int m_nReconnectCount = 0;
		private bool m_bReconnectSuccessDirty = false;
		private bool m_bReconnectFailDirty = false;

		private Action m_onConnectSuccess;
		private Action m_onConnectFail;
		private Action m_onDisconnect;
		private Action m_onReconnectSuccess;
		private Action m_onReconnectFail;

		/// <summary>
		/// Every user callback and every HandleMsg call happens here. The order within one call is
		/// connect success, connect fail, queued messages, disconnect, reconnect success, reconnect
		/// fail, then the retry timer. Callbacks run while their flag's lock is held, so an I/O
		/// thread trying to set that flag waits until the callback returns.
		/// </summary>
		public void Tick(float a_fElapsed)
		{
			if (!m_bValid)
				return;
			
			lock(m_lockerForConnectSuccess)
			{
				if(m_bConnectSuccessDirty)
				{
					Logger.LogEx("net", "socket{0}:连接成功", m_serverType);
					if (onConnectSuccess != null)
					{
						Logger.LogEx("net", "socket{0}:执行连接成功回调", m_serverType);
						onConnectSuccess();
					}

					m_bConnectSuccessDirty = false;
				}
			}

			lock(m_lockerForConnectFail)
			{
				if(m_bConnectFailDirty)
				{
					Logger.LogEx("net", "socket{0}:连接失败", m_serverType);
					if(m_onConnectFail != null)
					{
						Logger.LogEx("net", "socket{0}:执行连接失败回调", m_serverType);
						m_onConnectFail();
					}

					m_bConnectFailDirty = false;
				}
			}

			lock(m_lockerForMsgQueue)
			{
				//消费层
				while(m_queueMessages.Count>0)
				{
					SocketMessage newMessage = m_queueMessages.Dequeue();
					// The message goes back to the pool right after HandleMsg, and its buffer is
					// cleared and refilled on reuse, so a handler has to copy any bytes it keeps.
					Singleton<SocketManager>.Get().HandleMsg(newMessage);
					m_messagePool.Release(newMessage);
				}
			}

			lock(m_lockerForDisconnect)
			{
				if (!m_bValid)
					m_bDisconnectedDirty = false;
				
				if (m_bDisconnectedDirty)
				{
					Logger.LogEx("net", "socket{0}:断线", m_serverType);
					if (m_onDisconnect != null)
					{
						Logger.LogEx("net", "socket{0}:执行断线回调", m_serverType);
						m_onDisconnect();
					}
		
					m_bDisconnectedDirty = false;
				}	
			}

			lock(m_lockerForReconnectSuccess)
			{
				if(m_bReconnectSuccessDirty)
				{
					Logger.LogEx("net", "Socket{0}:重连成功", m_serverType);

					// Zeroing the count and the timer stops any retry that is still pending.
					m_nReconnectCount = 0;
					m_fReconnectTime = 0;

					Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose",string.Format("reconnect socket{0} success", m_serverType));
					if(m_onReconnectSuccess != null)
					{
						Logger.LogEx("net", "socket{0}:执行重连成功回调", m_serverType);
						m_onReconnectSuccess();
					}

					m_bReconnectSuccessDirty = false;
				}
			}

			lock(m_lockerForReconnectFail)
			{
				if(m_bReconnectFailDirty)
				{
					Logger.LogEx("net", "socket{0}:重连失败", m_serverType);
					// A count of 0 or less means the attempt that just failed was the last one.
					// Otherwise the failed socket is torn down and the next attempt is scheduled 2
					// s later.
					if(m_nReconnectCount <= 0)
					{
						Logger.LogEx("net", "socket{0}:重连全部失败", m_serverType);
						Singleton<EventSystem>.Get().SendEventImmediate("WaitServerGuiClose", string.Format("reconnect socket{0} failed", m_serverType));
						if (m_onReconnectFail != null)
						{
							Logger.LogEx("net", "socket{0}:执行重连失败回调", m_serverType);
							m_onReconnectFail();
						}
					}else
					{
						_ClearSocket();
						m_fReconnectTime = 2f;
					}

					m_bReconnectFailDirty = false;
				}
			}

			// The timer fires once, when it reaches zero or below. Each firing uses up one attempt.
			// After Reconnect, attempts run at about 0 s, then 2 s after each failure, 3 attempts
			// in total.
			if(m_fReconnectTime > 0)
			{
				m_fReconnectTime -= a_fElapsed;

				if(m_fReconnectTime <= 0)
				{
					m_nReconnectCount--;
					Logger.LogEx("net", "socket{0}:执行重连", m_serverType);
					_InitSocket(m_strAddr, m_bDomain, m_nPort, true);
				}
			}
		}
	 }
}
