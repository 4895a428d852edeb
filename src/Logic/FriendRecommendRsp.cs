/*
 * Response with a result code, an ExtraMessage and a repeated list of RoleInfo entries, named
 * recommendList on the wire.
 */
using System.Collections.Generic;
namespace Logic
{
	[global::ProtoBuf.ProtoContract()]
	public class FriendRecommendRsp
	{
		public FriendRecommendRsp()
		{
			// The constructor creates the list up front, and the private setter keeps it from
			// being replaced, so readers get an empty list rather than null when no entries
			// arrive.
			this.recommendLists = new List<RoleInfo>();
		}
		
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
		
		[global::ProtoBuf.ProtoMember(3, Name=@"recommendList")]
		public List<RoleInfo> recommendLists { get; private set; }
	}
	
}
