/*
 * Request message whose only content is a command number at tag 1, omitted from the wire until Cmd
 * is assigned.
 */
namespace Logic
{
	
	[global::ProtoBuf.ProtoContract()]
	public class FriendRecommendReq
	{
		public FriendRecommendReq() {}
		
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
