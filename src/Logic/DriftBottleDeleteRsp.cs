/*
 * Response with a result code at tag 1 and an ExtraMessage at tag 2; the nested message stays
 * null, and is not written, unless it is assigned.
 */
namespace Logic
{
	
	[global::ProtoBuf.ProtoContract()]
	public class DriftBottleDeleteRsp
	{
		public DriftBottleDeleteRsp() {}
		
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() => __pbn__Code != null;
		public void ResetCode() => __pbn__Code = null;
		
		[global::ProtoBuf.ProtoMember(2)]
		public ExtraMessage extraMessage { get; set; }
	}
	
}
