/*
 * Request message holding only a command number at tag 1, which is written only after Cmd has been
 * assigned, even to 0.
 */
namespace Logic
{
	
	[global::ProtoBuf.ProtoContract()]
	public class DriftBottlePickReq
	{
		public DriftBottlePickReq() {}
		
		private int? __pbn__Cmd;
		[global::ProtoBuf.ProtoMember(1, Name=@"cmd")]
		public int Cmd
		{
			get { return __pbn__Cmd ?? default(int); }
			set { __pbn__Cmd = value; }
		}
		public bool ShouldSerializeCmd() => __pbn__Cmd != null;
		public void ResetCmd() => __pbn__Cmd = null;
	}
	
}
