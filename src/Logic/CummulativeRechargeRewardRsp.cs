/*
 * Reply message made of a status code (field 1, varint) and an optional nested ExtraMessage (field
 * 2). The code keeps presence through its nullable backing field: assigning 0 still sends it,
 * while ResetCode removes it from the output.
 */
using ProtoBuf;

namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class CummulativeRechargeRewardRsp
	{
		public CummulativeRechargeRewardRsp() {}
		
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		
		public bool ShouldSerializeCode()
		{
			return __pbn__Code != null;
		}
		public void ResetCode()
		{
			__pbn__Code = null;
		}
	
	
		/// <summary>
		/// No presence method exists for this member. The serializer writes it only when the
		/// reference is non-null, so leaving it null omits field 2 entirely.
		/// </summary>
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
	}
}
