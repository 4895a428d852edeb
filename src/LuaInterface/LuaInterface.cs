/*
 * Holds two static byte arrays tagged with LuaByteBufferAttribute for the Lua binding layer, plus
 * an enum of event operations: none, add and subtract.
 */
using Logic;
using ProtoBuf;
using System.Security.Cryptography;

public static  class CSNetData
{
	[global::LuaInterface.LuaByteBufferAttribute()]
	public static  byte[] data;
}

public static  class TestProtol
{
	[global::LuaInterface.LuaByteBufferAttribute()]
	public static  byte[] data;
}

namespace LuaInterface
{
	public enum EventOp
	{
		None = 0,
		Add = 1,
		Sub = 2,
	}
}
