/*
 * Reply message with status code (field 1), an optional ExtraMessage (field 2) and turntableId
 * (field 3). The two integers keep presence through nullable backing fields, so each
 * ShouldSerialize method writes only values that were assigned, including an explicit 0.
 */
using ProtoBuf;

namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class TurntableRsp
	{
		public TurntableRsp() {}
		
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
		/// Skipped on write while null; the getter hands back whatever reference is stored.
		/// </summary>
		private ExtraMessage __pbn__extraMessage = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"extraMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ExtraMessage extraMessage
		{
			get { return __pbn__extraMessage; }
			set { __pbn__extraMessage = value; }
		}
		
		/// <summary>
		/// Field 3. A missing turntableId reads as 0, so check ShouldSerializeturntableId when 0
		/// could also be a meaningful value.
		/// </summary>
		private int? __pbn__turntableId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"turntableId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		
		public int turntableId
		{
			get { return __pbn__turntableId ?? default(int); }
			set { __pbn__turntableId = value; }
		}
		public bool ShouldSerializeturntableId()
		{
			return __pbn__turntableId != null;
		}
		public void ResetturntableId()
		{
			__pbn__turntableId = null;
		}
	
	}
}
