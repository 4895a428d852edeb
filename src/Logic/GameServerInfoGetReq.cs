/*
 * Request message carrying only a command number at tag 1, which is written only once Cmd has been
 * assigned.
 */
namespace Logic
{
	
	[global::ProtoBuf.ProtoContract()]
	public class GameServerInfoGetReq
	{
		public GameServerInfoGetReq() {}
		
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
