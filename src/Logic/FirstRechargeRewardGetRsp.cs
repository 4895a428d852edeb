/*
 * Reply message carrying status code as field 1 and a nested ExtraMessage as field 2. Code uses
 * the nullable-backed presence pattern, so unset and 0 read the same through the property but
 * differ when serialized.
 */
using ProtoBuf;

namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class FirstRechargeRewardGetRsp
	{
		public FirstRechargeRewardGetRsp() {}
		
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
		/// This member is null until assigned. Nothing here creates a default instance, so a
		/// decoded reply without field 2 leaves it null.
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
