/*
 * Response carrying a result code, an ExtraMessage and a DriftBottleInfo; both nested messages
 * start null, so readers must null-check them when a sender left them out.
 */
namespace Logic
{
	
	[global::ProtoBuf.ProtoContract()]
	public class DriftBottlePickRsp
	{
		public DriftBottlePickRsp() {}
		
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
		
		[global::ProtoBuf.ProtoMember(3)]
		public DriftBottleInfo driftBottleInfo { get; set; }
	}
	
}
