/*
 * Request message with optional cmd (field 1), uniqueKey string (field 2) and result integer
 * (field 3). Each property pairs a getter that falls back to a default with a ShouldSerialize
 * method that checks presence, plus a Reset method that returns the field to the unset state.
 */
using System.ComponentModel;
using ProtoBuf;


namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class PvpResultGetReq
	{
		public PvpResultGetReq() {}
		
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		
		public bool ShouldSerializeCmd()
		{
			return __pbn__Cmd != null;
		}
		public void ResetCmd()
		{
			__pbn__Cmd = null;
		}
	
	
		/// <summary>
		/// The getter returns "" when the key is unset, but ShouldSerializeuniqueKey checks the
		/// backing field. An explicitly assigned "" is therefore still written, an unset key is
		/// omitted, and assigning null is equivalent to ResetuniqueKey.
		/// </summary>
		private string __pbn__uniqueKey;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uniqueKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uniqueKey
		{
			get { return __pbn__uniqueKey ?? ""; }
			set { __pbn__uniqueKey = value; }
		}
		public bool ShouldSerializeuniqueKey()
		{
			return __pbn__uniqueKey != null;
		}
		public void ResetuniqueKey()
		{
			__pbn__uniqueKey = null;
		}
		
		/// <summary>
		/// Unset and 0 both read back as 0 through Result. Only ShouldSerializeResult distinguishes
		/// them.
		/// </summary>
		private int? __pbn__Result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Result
		{
			get { return __pbn__Result ?? default(int); }
			set { __pbn__Result = value; }
		}
		public bool ShouldSerializeResult()
		{
			return __pbn__Result != null;
		}
		public void ResetResult()
		{
			__pbn__Result = null;
		}
	
	}
	
}
