/*
 * Response holding only a result code at tag 1, which reads 0 when absent and is written only
 * after Code is assigned.
 */
namespace lockstep.proto
{

	[global::ProtoBuf.ProtoContract()]
	public class SendFrameDataRsp
	{
		public SendFrameDataRsp() {}
		
		private int? __pbn__Code;
		[global::ProtoBuf.ProtoMember(1, Name=@"code")]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int Code
		{
			get { return __pbn__Code ?? default(int); }
			set { __pbn__Code = value; }
		}
		public bool ShouldSerializeCode() => __pbn__Code != null;
		public void ResetCode() => __pbn__Code = null;
	}

}
