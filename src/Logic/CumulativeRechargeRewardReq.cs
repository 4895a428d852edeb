/*
 * Request message with two optional integers, cmd (field 1) and selectType (field 2). Each is
 * backed by a nullable so that presence survives a round trip, and reading either property while
 * it is unset yields 0.
 */
using ProtoBuf;

namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class CumulativeRechargeRewardReq
	{
		public CumulativeRechargeRewardReq() {}
		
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
	
	
		
		private int? __pbn__selectType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int selectType
		{
			get { return __pbn__selectType ?? default(int); }
			set { __pbn__selectType = value; }
		}
		/// <summary>
		/// protobuf-net calls this by naming convention. Assigning 0 still makes it return true, so
		/// an explicit 0 is written, while ResetselectType drops the field.
		/// </summary>
		public bool ShouldSerializeselectType()
		{
			return __pbn__selectType != null;
		}
		public void ResetselectType()
		{
			__pbn__selectType = null;
		}
	
	}
}
